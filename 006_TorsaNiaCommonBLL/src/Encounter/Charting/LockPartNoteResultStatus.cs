/*
 * Outcome of locking a note part: success, modified by another user, or access denied.
 */
namespace TorsaNia.Common.BLL.Encounter.Charting
{
    public enum LockPartNoteResultStatus
    {
        Success,
        PartModifiedByAnotherUser,
        AccessDenied,
    }
}
