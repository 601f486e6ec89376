using System;

namespace IxveRix.GameStates
{
    /// <summary>
    /// Data of a storage device event: the handler chooses how the StorageDeviceManager goes on.
    /// </summary>
    public class StorageDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// What the manager does once the handlers return (Nothing by default).
        /// </summary>
        public StorageDeviceSelectorEventResponse EventResponse;
    }
}
