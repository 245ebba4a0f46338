/*
 * Two ways a note relates to a chart note; LinkedToChartNote is 0.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum EncounterNoteAssociation
{
    [Description("Linked To Chart Note")] LinkedToChartNote,
    [Description("Created From Chart Note")] CreatedFromChartNote
}
