/*
 * Code-behind for a search results list that receives medication finder results and a patient id
 * from its parent, and reports a dispense request back through RequestDispense with the clinical
 * code, dispense type and whether a lot must be chosen.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Controls;

namespace TorsaNia.UI.Pages.Patient.Medication
{
    public partial class MedFinderSearchResults : CyvirenComponentBase
    {
        [Parameter] public List<MedicationFinderViewModel> SearchResults { get; set; }
        [Parameter] public int PatientId { get; set; } = 0;

        [Parameter] public EventCallback<RequestDispenseEventArg> RequestDispense { get; set; }

        public class RequestDispenseEventArg
        {
            public int ClinicalCodeId { get; set; }
            public DispenseType DispenseType { get; set; }
            /// <summary>
            /// Defaults to false, so a handler sees no lot choice required unless the sender sets
            /// it.
            /// </summary>
            public bool MustChooseLot { get; set; } = false;
        }
    }
}
