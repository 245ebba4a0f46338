// Stand-in for the framework's patient records: a patient plan's plan, alerts given to many patients at
// once, and whether a sport's patient is restricted.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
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
