/*
 * Lab finder result row; all members come from LabFinderViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabFinderViewModel : LabFinderViewModelBase { }
