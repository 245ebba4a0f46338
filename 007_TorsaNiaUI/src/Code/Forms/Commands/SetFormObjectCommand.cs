/*
 * Form-object set command with an optional chart event type and second argument.
 */
using TorsaNia.UI.Code.Encounter.Charting;

namespace TorsaNia.UI.Code.Forms.Commands;
public class SetFormObjectCommand : FormObjectCommandBase
{
    public ChartEventType? ChartEventType { get; set; }
    public string Arg2 { get; set; }
}
