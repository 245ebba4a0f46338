/*
 * A dialog whose render tree is an OkChrome frame given the Description inherited from
 * DialogComponentBase. Callers supply an EncounterModel through the Encounter parameter.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

public class ProcedurePatInjuryEditDlg : DialogComponentBase
{

    #region Parameters
    [Parameter] public EncounterModel Encounter { get; set; }
    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.CloseComponent();
    }
}
