/*
 * Outcome of updating a note part: success, modified by another user, or note locked.
 */
namespace TorsaNia.Common.BLL.Encounter.Charting
{
    public enum UpdatePartNoteResultStatus
    {
        Success,
        PartModifiedByAnotherUser,
        NoteLocked,
    }
}
