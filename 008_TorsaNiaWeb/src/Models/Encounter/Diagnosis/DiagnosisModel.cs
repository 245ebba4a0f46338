/*
 * Exposes a DiagnosisBLL to the web layer through DiagnosisModelBase and adds the diagnostic code
 * type.
 */
namespace TorsaNia.Web.Models.Encounter.Diagnosis
{
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class DiagnosisModel : DiagnosisModelBase
    {
        public DiagnosisModel()
        {
        }

        public DiagnosisModel(DiagnosisBLL bllObj) : base(bllObj)
        {
        }

        /// <summary>
        /// Hides the base member of the same name and reads straight from bllObj. It has no setter
        /// and yields null when bllObj is null.
        /// </summary>
        [PropertyDescription(Label = "DiagnosticCodeType")]
        public new DiagnosticCodeType? DiagnosticCodeType => bllObj?.DiagnosticCodeType;
    }
}
