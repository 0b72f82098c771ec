namespace GooglePlayGames.BasicApi.SavedGame {
    /// <summary>
    /// Values are explicit from 0, so UseLongestPlaytime is also the default. Keep the existing
    /// numbers unchanged when adding members.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        /// Use the value with the longest time played.
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// Use the value with the original metadata.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        /// Use the value with the unmerged metadata.
        /// This strategy is discouraged.
        /// </summary>
        UseUnmerged = 2

        // We have no control over the contents of the data blob; deliberately
        // omitted "use highest progress" option.
    }
}
