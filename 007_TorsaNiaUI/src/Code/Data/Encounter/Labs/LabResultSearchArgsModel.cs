/*
 * Search arguments for lab results, defined entirely by LabResultSearchArgsModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultSearchArgsModel : LabResultSearchArgsModelBase
{

}
