/*
 * Deferred action type whose members all come from DeferredActionModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Forms;

public class DeferredActionModel : DeferredActionModelBase { }
