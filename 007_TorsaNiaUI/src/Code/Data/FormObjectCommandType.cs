/*
 * Two commands on a form object; Edit is 0 and DeletePhrase is 1.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum FormObjectCommandType
{
    [Description("Edit")] Edit,
    [Description("DeletePhrase")] DeletePhrase
}
