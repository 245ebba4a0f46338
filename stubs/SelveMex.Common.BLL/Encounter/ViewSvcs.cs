// Stand-in for the framework's services over the encounter views.
using System.Collections.Generic;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Encounter
{
    public class EncounterPatientHealthViewSvc : ViewSvcBase<EncounterPatientHealthView>
    {
        public EncounterPatientHealthViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The health resources given to the patient, the latest first.</summary>
        public IEnumerable<EncounterPatientHealthView> Search(EncounterPatientHealthSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search("CREATE_DATE DESC", preds);
        }
    }
}
