/*
 * Lab finder search arguments; only an explicit empty constructor is added here.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabFinderViewSearchArgsModel : LabFinderViewSearchArgsModelBase
{
    public LabFinderViewSearchArgsModel() { }
}
