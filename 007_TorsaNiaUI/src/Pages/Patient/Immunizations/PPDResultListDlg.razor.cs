/*
 * Dialog that lists PPD results supplied by its parent and hands the entry the user confirms to
 * its selection wrapper.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

public partial class PPDResultListDlg : DialogComponentBase
{
    [Parameter] public EncounterModel Encounter { get; set; }
    [Parameter] public List<PpdModel> PpdList { get; set; }
    
    [Inject] private IPpdRepo ppdRepo { set; get; }

    private TorsaNia.UI.Shared.Dialogs.SelectChrome dlgRef;
    
    private readonly Type t = typeof(PpdModel);
    
    /// <summary>
    /// The confirmed entry is passed on through dlgRef.Select instead of being returned directly.
    /// </summary>
    private async Task OkClicked(PpdModel ppdModel)
    {
        await dlgRef.Select(ppdModel);
    }
}
