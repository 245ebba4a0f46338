/*
 * Declares editing one form element with command context info, and it returns a form object edit
 * result.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.Forms.Commands;

namespace TorsaNia.UI.Code.Forms.Editors;

public interface IFormObjectEditorSvc
{
    Task<FormObjectEditResult> Edit(FormElementModel formObject, FormObjectCmdContextInfo contextInfo);
}
