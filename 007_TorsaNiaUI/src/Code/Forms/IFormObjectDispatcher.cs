/*
 * Declares dispatching a form-object command against a form model, and it returns a form object
 * edit result.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.UI.Code.Forms.Editors;

namespace TorsaNia.UI.Code.Forms;

public interface IFormObjectDispatcher
{
    public Task<FormObjectEditResult> DispatchCommand(FormModel form, FormObjectCommandBase commandBase);
}
