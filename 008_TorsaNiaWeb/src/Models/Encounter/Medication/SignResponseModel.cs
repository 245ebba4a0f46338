/*
 * Reports the outcome of a signing request as two flags plus the medication, wrapped in a
 * MedicationModel.
 */
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class SignResponseModel : ModelBase
    {
        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so every instance
        /// needs both flags and a MedicationBLL to wrap.
        /// </summary>
        public SignResponseModel(bool isSigned, bool noSignRequired, MedicationBLL medication)
        {
            IsSigned = isSigned;
            NoSignRequired = noSignRequired;
            Medication = new MedicationModel(medication);
        }

        [PropertyDescription(Label = "Is Signed")]
        public bool IsSigned { get; set; }

        [PropertyDescription(Label = "No Signing Required")]
        public bool NoSignRequired { get; set; }

        [PropertyDescription(Label = "Medication")]
        [TypeScriptCodeGenReference("MedicationModel", "", false)]
        public MedicationModel Medication { get; set; }
    }
}
