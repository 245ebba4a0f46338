/*
 * Web-layer view of an EncounterPatientHealthBLL that adds the entry's name.
 */
namespace TorsaNia.Web.Models.Encounter.PatientHealth
{
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class EncounterPatientHealthModel : EncounterPatientHealthModelBase
    {
        public EncounterPatientHealthModel() { }
        /// <summary>
        /// Copies Name once, at construction, so later changes to Name do not reach bll. Reading
        /// bll.Name throws on a null bll unless the base constructor throws first.
        /// </summary>
        public EncounterPatientHealthModel(EncounterPatientHealthBLL bll) : base(bll)
        {
            Name = bll.Name;
        }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }
    }
}
