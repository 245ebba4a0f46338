/*
 * Carries a close request: an optional added item id, the page's hash code and whether closing
 * needs confirmation.
 */
namespace TorsaNia.UI.Code.Docking
{
    public class RemovePageActionArgs
    {
        public int? AddedItemId { get; set; }
        public int HashCode { get; set; }

        public bool ConfirmClose { get; set; }
    }
}
