using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace IxveRix.GameStates
{
    /// <summary>
    /// Lets a player choose the storage device (through the Guide) and reports when the choice is
    /// cancelled, the device is removed or the "choose again?" prompt is closed.
    /// </summary>
    public class StorageDeviceManager : GameComponent
    {
        #region Fields

        /// <summary>
        /// The chosen storage device (null until one is chosen).
        /// </summary>
        public StorageDevice Device;

        /// <summary>
        /// The player whose Guide shows the device selector and the prompt.
        /// </summary>
        public PlayerIndex PlayerToPrompt;

        /// <summary>
        /// The player cancelled the device selector.
        /// </summary>
        public event EventHandler<StorageDeviceEventArgs> DeviceSelectorCanceled;

        /// <summary>
        /// The chosen device was removed.
        /// </summary>
        public event EventHandler<StorageDeviceEventArgs> DeviceDisconnected;

        /// <summary>
        /// The player answered the "choose a storage device again?" prompt.
        /// </summary>
        public event EventHandler<StorageDevicePromptEventArgs> DevicePromptClosed;

        //the Guide shows one thing at a time: these wait until it is closed
        private bool showSelector;
        private bool showPrompt;

        #endregion

        /// <summary>
        /// Creates the manager; no device is chosen yet.
        /// </summary>
        public StorageDeviceManager(Game game)
            : base(game)
        {
        }

        /// <summary>
        /// Shows the device selector to PlayerToPrompt (from the next Update on, as soon as the Guide is free).
        /// </summary>
        public void PromptForDevice()
        {
            showSelector = true;
        }

        /// <summary>
        /// Watches the chosen device and shows the selector or the prompt that wait for the Guide.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (Device != null && !Device.IsConnected)
            {
                Device = null;

                StorageDeviceEventArgs args = new StorageDeviceEventArgs();
                if (DeviceDisconnected != null)
                    DeviceDisconnected(this, args);
                Respond(args);
            }

            ShowWaitingGuide();

            base.Update(gameTime);
        }

        private void ShowWaitingGuide()
        {
            if (Guide.IsVisible)
                return;

            if (showSelector)
            {
                showSelector = false;
                Guide.BeginShowStorageDeviceSelector(PlayerToPrompt, DeviceSelected, null);
            }
            else if (showPrompt)
            {
                showPrompt = false;
                Guide.BeginShowMessageBox(PlayerToPrompt, "Storage Device",
                    "No storage device is selected, so your progress cannot be saved. Select a storage device?",
                    new string[] { "Yes", "No" }, 0, MessageBoxIcon.Warning, PromptClosed, null);
            }
        }

        private void DeviceSelected(IAsyncResult result)
        {
            Device = Guide.EndShowStorageDeviceSelector(result);

            if (Device == null)
            {
                StorageDeviceEventArgs args = new StorageDeviceEventArgs();
                if (DeviceSelectorCanceled != null)
                    DeviceSelectorCanceled(this, args);
                Respond(args);
            }
        }

        private void PromptClosed(IAsyncResult result)
        {
            int? button = Guide.EndShowMessageBox(result);

            StorageDevicePromptEventArgs args = new StorageDevicePromptEventArgs(button == 0);
            if (DevicePromptClosed != null)
                DevicePromptClosed(this, args);

            if (args.PromptForDevice)
                showSelector = true;
        }

        private void Respond(StorageDeviceEventArgs args)
        {
            if (args.EventResponse == StorageDeviceSelectorEventResponse.Prompt)
                showPrompt = true;
        }
    }
}
