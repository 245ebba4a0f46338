/*
 * Carries an editor's outcome and, when one was set, the chosen edit value.
 */
using TorsaNia.Shared.Models.Forms;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class FormObjectEditResult
    {
        public string? EditValue { get; set; }
        public EditResult Result { get; set; }
    }
}
