/*
 * Handler that gets both conflicting saved-game versions, each as metadata plus raw bytes, and a
 * resolver through which the chosen metadata is returned.
 */
namespace GooglePlayGames.BasicApi.SavedGame {
    public delegate void ConflictCallback (IConflictResolver resolver,
                                             ISavedGameMetadata original,
                                               byte[] originalData,
                                             ISavedGameMetadata unmerged,
                                               byte[] unmergedData);
}
