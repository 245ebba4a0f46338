/*
 * Immutable pair from the paging calculations: the zero-based page to show and the item to select,
 * or null.
 */
namespace TorsaNia.UI.Code.Navigation
{
    public class CalcPageIndexAndSelectionResult<T> where T : class
    {
        public int PageIndex { get; }
        public T? SelectedItem { get; }

        public CalcPageIndexAndSelectionResult(int pageIndex, T? selectedItem)
        {
            PageIndex = pageIndex;
            SelectedItem = selectedItem;
        }
    }
}
