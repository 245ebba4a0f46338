/*
 * Holds a grid page index and a selected item for one list.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class PatientWPListStateBase<T>
    {
        public int GridPage { get; set; }

        public T? SelectedItem { get; set; }
    }
}
