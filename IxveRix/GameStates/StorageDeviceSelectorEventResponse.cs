namespace IxveRix.GameStates
{
    /// <summary>
    /// What the StorageDeviceManager does after a handler of its events returns.
    /// </summary>
    public enum StorageDeviceSelectorEventResponse
    {
        /// <summary>
        /// Nothing more: the game goes on without a storage device.
        /// </summary>
        Nothing,

        /// <summary>
        /// Ask the player whether to choose a storage device again.
        /// </summary>
        Prompt
    }
}
