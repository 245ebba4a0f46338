using DevExpress.Blazor;
using System.Collections;
using System.Collections.Immutable;

namespace TorsaNia.UI.Code.Navigation
{
    public static class PagingHelper
    {
        /// <summary>
        /// Clamps a stored page to the last page for the list. With 25 items and pageSize 10 the
        /// result is 25/10 = 2, so page 5 becomes 2. An exact multiple such as 20 items yields 2,
        /// one past the last full page.
        /// </summary>
        public static int CalcCurrentPage(IList? list, int currentPage, int pageSize = 10)
        {
            if (list == null || list.Count == 0)
                return 0;

            var maxPage = list.Count / pageSize;

            if (currentPage <= maxPage)
                return currentPage;
            else
                return maxPage;
        }
        /// <summary>
        /// Rows in the grid's current visible order, which reflects its sorting and filtering.
        /// </summary>
        public static List<T> CalcSortedList<T>(this DxGrid grid) where T : class
        {
            var sortedList = new List<T>();
            for (int i = 0; i < grid.GetVisibleRowCount(); i++)
            {
                sortedList.Add((T)grid.GetDataItem(i));
            }

            return sortedList;
        }

        /// <summary>
        /// Finds the first match in the list's own order and returns its page; an empty list or a
        /// null selector gives page 0 with no selection.
        /// </summary>
        public static CalcPageIndexAndSelectionResult<T> CalcPageIndexAndSelection<T>(IList<T> list, Func<T, bool> selFunc,
            int pageSize = 10) where T : class
        {
            CalcPageIndexAndSelectionResult<T> result = new(0, null);

            if (list == null || list.Count == 0 || selFunc == null)
                return result;

            return InternalCalcPageIndexAndSelectionResult<T>(list, selFunc, pageSize);
        }


        /// <summary>
        ///  Note: Normally the list should be initialzied by one of the following Calc... methods outside of the method calling CalcPageIndexAndSelectionResult
        /// </summary>
        public static CalcPageIndexAndSelectionResult<T> CalcPageIndexAndSelection<T>(this DxGrid grid, IList<T> list, Func<T, bool> selFunc,
                int pageSize = 10) where T : class
        {
            CalcPageIndexAndSelectionResult<T> result = new(0, null);

            if (grid == null || list == null || list.Count == 0 || selFunc == null)
                return result;

            // the grid list may be out of date so update it (Note: sorting did not appear to be a problem but this is more clear and also accounts for filtering

            List<T> sortedList = grid.CalcSortedList<T>();
            // Fewer visible rows than list items means the grid has not caught up with the list;
            // the caller then receives null instead of a result.
            if (sortedList.Count < list.Count)
            {
                // the list was updated, which does not currently maintain the sort order (however, if the list is simply reordered, we still need to calc the selection)
                return null;
            }

            return InternalCalcPageIndexAndSelectionResult<T>(sortedList, selFunc, pageSize);
        }

        /// <summary>
        /// Out-parameter form of the grid overload; when that overload returns null, the page and
        /// selection are worked out over the list itself.
        /// </summary>
        public static void CalcPageIndexAndSelection<T>(this DxGrid grid, IList<T> list, Func<T, bool> selFunc,
            out int pageIndex, out object? selectedItem, int pageSize = 10) where T : class
        {
            var pageAndSelecion = CalcPageIndexAndSelection<T>(grid, list, selFunc, pageSize)
                ?? CalcPageIndexAndSelection<T>(list, selFunc, pageSize);
            pageIndex = pageAndSelecion.PageIndex;
            selectedItem = pageAndSelecion.SelectedItem;
        }

        static CalcPageIndexAndSelectionResult<T> InternalCalcPageIndexAndSelectionResult<T>(IList<T> list, Func<T, bool> selFunc,
             int pageSize) where T : class
        {
            // Only the first match counts. Index 23 with pageSize 10 lands on page 2.
            T? selectedItem = list.FirstOrDefault(selFunc);
            if (selectedItem == null)
                return new CalcPageIndexAndSelectionResult<T>(0, null);

            var index = list.IndexOf(selectedItem);
            return new CalcPageIndexAndSelectionResult<T>(index / pageSize, selectedItem);
        }
    }
}
