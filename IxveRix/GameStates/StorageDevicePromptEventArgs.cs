using System;

namespace IxveRix.GameStates
{
    /// <summary>
    /// Answer of the player to the "choose a storage device again?" prompt.
    /// </summary>
    public class StorageDevicePromptEventArgs : EventArgs
    {
        /// <summary>
        /// Whether the player chose to select a storage device.
        /// </summary>
        public bool PromptForDevice;

        /// <summary>
        /// Creates the event data with the player's answer.
        /// </summary>
        public StorageDevicePromptEventArgs(bool promptForDevice)
        {
            PromptForDevice = promptForDevice;
        }
    }
}
