/*
 * Publish toggle request for a lab result, defined entirely by its base.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public class LabResultTogglePublishModel : LabResultTogglePublishModelBase { }
