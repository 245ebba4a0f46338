/*
 * Request type for adding an encounter form, defined entirely by AddFormModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public class AddFormModel : AddFormModelBase { }
