namespace GooglePlayGames.BasicApi.Nearby
{
    // Note Naming here is idiomatic for C# culture.
    // ReSharper disable once InconsistentNaming
    public enum InitializationStatus
    {
        /// <summary>
        /// Values are implicit, so Success is 0 and is also the default.
        /// </summary>
        Success,

        VersionUpdateRequired,

        InternalError
    }
}
