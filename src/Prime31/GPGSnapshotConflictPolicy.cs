/*
 * Snapshot conflict policies valued 2 and 3; the default value 0 names no member.
 */
namespace Prime31
{
    public enum GPGSnapshotConflictPolicy
    {
        LastKnownGood = 2,
        MostRecentlyModified = 3
    }
}
