// Stand-in for the framework's patient records: a patient plan's plan, alerts given to many patients at
// once, whether a sport's patient is restricted, a patient's additional demographics record, and an address's
// state and country names.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    public partial class PatientBLL
    {
        /// <summary>A patient saved without additional demographics gets its record, which that screen edits.</summary>
        protected override void OnSaved(TransBLL trans)
        {
            if (Search<PatientAddlDemoBLL>(trans, "", new[] { new Predicate("PATIENT_ID", Operator.Equal, PatientId) }).Count > 0)
                return;
            PatientAddlDemoBLL addlDemo = New<PatientAddlDemoBLL>(ConnectionString);
            addlDemo.PatientId = PatientId;
            addlDemo.CommonFieldsSetter = CommonFieldsSetter;
            addlDemo.Save(trans);
        }
    }

    public partial class PatientAddressBLL
    {
        /// <summary>The names of the address's state and country, as the address list and patient finder show them.</summary>
        protected override void OnSaving(TransBLL trans)
        {
            StateBLL state = Search<StateBLL>(trans, "", new[] { new Predicate("STATE_ID", Operator.Equal, StateId) }).FirstOrDefault();
            StateName = state?.Name;
            StateAbbreviation = state?.Abbreviation;
            CountryName = Search<CountryBLL>(trans, "", new[] { new Predicate("COUNTRY_ID", Operator.Equal, CountryId) }).FirstOrDefault()?.CountryName;
        }
    }

    public partial class PatientPlanBLL
    {
        /// <summary>The plan (PLAN_ID); null for none.</summary>
        public PlanBLL Plan
        {
            get
            {
                if (PlanId == null)
                    return null;
                using (var trans = new TransBLL(ConnectionString))
                    return Search<PlanBLL>(trans, "", new[] { new Predicate("PLAN_ID", Operator.Equal, PlanId) }).FirstOrDefault();
            }
        }
    }

    public partial class PatientAlertBLL
    {
        /// <summary>Saves, in the transaction, a copy of the alert for each patient.</summary>
        public static void BatchInsert(TransBLL trans, IEnumerable<int> patientIds, PatientAlertBLL template, IEntityFactory factory)
        {
            foreach (int patientId in patientIds)
            {
                PatientAlertBLL alert = factory.Create<PatientAlertBLL>();
                foreach (EntityField f in template.Map.Fields.Where(f => f != template.Map.Key && f.Property.DeclaringType != typeof(EntityBase)))
                    f.Property.SetValue(alert, f.Get(template));
                alert.PatientId = patientId;
                alert.CommonFieldsSetter = template.CommonFieldsSetter;
                alert.Save(trans);
            }
        }
    }

    public partial class PatientSportFinderView
    {
        [PropertyDescription(FieldName = "PATIENT_RESTRICTED", Label = "Restricted")] public bool PatientRestricted { get; set; }
    }
}
