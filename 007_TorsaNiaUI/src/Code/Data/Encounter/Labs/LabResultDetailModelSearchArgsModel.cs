/*
 * Search arguments for lab result details, defined entirely by their base.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultDetailModelSearchArgsModel : LabResultDetailModelSearchArgsModelBase { }
