/*
 * Search arguments for patient plans that add patient and plan identifiers to SearchArgsBase, each
 * tagged with PropertyDescription pointing at the matching PatientPlanBLL property.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Runtime.CompilerServices;

namespace TorsaNia.Web.Models.Patient.Plan
{
    [TypeScriptCodeGen]
    public class PatientPlanSearchArgs : SearchArgsBase
    {
        [PropertyDescription(typeof(PatientPlanBLL), nameof(PatientPlanBLL.PatientId))]
        public int PatientId { get; set; }

        [PropertyDescription(typeof(PatientPlanBLL), nameof(PatientPlanBLL.PatientPlanId))]
        public int PatientPlanId { get; set; }
    }
}
