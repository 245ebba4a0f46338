/*
 * Request type for deleting an encounter form, defined entirely by DeleteFormModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public class DeleteFormModel : DeleteFormModelBase { }
