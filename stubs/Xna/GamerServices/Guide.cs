// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The Xbox Guide: never visible; every request is answered at once.
    /// </summary>
    public static class Guide
    {
        #region Properties

        /// <summary>
        /// Whether the title runs as a trial; only a test may set it false.
        /// </summary>
        public static bool SimulateTrialMode { get; set; } = true;

        /// <summary>
        /// Whether the title runs as a trial (it is unpaid).
        /// </summary>
        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>
        /// Whether the Guide is on screen: never.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Signs in one local profile on player one's pad and raises SignedInGamer.SignedIn.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            if (Gamer.SignedInGamers[PlayerIndex.One] != null)
                return;
            SignedInGamer gamer = new SignedInGamer("Player1", PlayerIndex.One);
            Gamer.SignedInGamers.Add(gamer);
            SignedInGamer.RaiseSignedIn(gamer);
        }

        /// <summary>
        /// Shows the Marketplace: it sells nothing.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>
        /// Picks the local storage device at once.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return GuideResult.Complete(new StorageDevice(), callback, state);
        }

        /// <summary>
        /// The device picked.
        /// </summary>
        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return (StorageDevice)((GuideResult)result).Result;
        }

        /// <summary>
        /// Answers a message box at once with its first button.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            return GuideResult.Complete(0, callback, state);
        }

        /// <summary>
        /// The button chosen.
        /// </summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideResult)result).Result;
        }

        #endregion
    }
}
