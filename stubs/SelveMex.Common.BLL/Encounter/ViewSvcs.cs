// Stand-in for the framework's services over the encounter views.
using System.Collections.Generic;
using System.Linq;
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

namespace SelveMex.Common.BLL.Encounter.Scenario
{
    public class ScenarioViewSvc : ViewSvcBase<ScenarioView>
    {
        public ScenarioViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The active scenarios the user may apply: his own and the divisional ones, by category and name.</summary>
        public IEnumerable<ScenarioView> GetScenarios(int dravivelUserId)
        {
            string userName = UserName(dravivelUserId);
            var preds = new SearchHelper();
            preds.AddPredicate("ACTIVE", true);
            return Search("CATEGORY, NAME, SCENARIO_ID", preds)
                .Where(s => s.IsDivisional == true || string.Equals(s.CreateUser, userName, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Every scenario, for the user who keeps them (the ScenarioAdmin preference).</summary>
        public IEnumerable<ScenarioView> GetScenariosForLookupAdmin(int dravivelUserId)
        {
            return Search("CATEGORY, NAME, SCENARIO_ID", new SearchHelper());
        }

        private string UserName(int dravivelUserId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("DRAVIVEL_USER_ID", dravivelUserId);
            return Search<User.DravivelUserBLL>("", preds).FirstOrDefault()?.UserName;
        }
    }
}
