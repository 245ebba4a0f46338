// Stand-in for the framework's code actions: a form object that is set adds a code (diagnosis, procedure, ...) to the encounter.
using System.Xml.Serialization;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Lookup;

namespace SelveMex.Common.BLL.Encounter.CodeAction
{
    public interface ICodeAction
    {
        string Guid { get; }

        /// <summary>The code's id (its CLINICAL_CODE, DIAGNOSTIC_CODE or HEALTH_RESOURCE row).</summary>
        int CodeID { get; }
    }

    public interface IDiagnosisCodeAction : ICodeAction
    {
        DiagnosticCodeBLL CodeBLL { get; }
    }

    public interface IProcedureCodeAction : ICodeAction
    {
        ProcedureCodeBLL CodeBLL { get; }

        int Units { get; }
    }

    public interface ILabCodeAction : ICodeAction
    {
        LabCodeBLL CodeBLL { get; }
    }

    public interface IRadiologyCodeAction : ICodeAction
    {
        RadiologyCodeBLL CodeBLL { get; }
    }

    public interface IImmunizationCodeAction : ICodeAction
    {
        ImmunizationCodeBLL CodeBLL { get; }
    }

    public interface IHealthResourceCodeAction : ICodeAction
    {
    }

    public interface IMedFavoriteCodeAction : ICodeAction
    {
        /// <summary>The favorite the action orders (its code).</summary>
        int MedicationFavoriteId { get; }
    }

    public interface IOutsideMedCodeAction : ICodeAction
    {
        int? MedId { get; }
    }

    public interface ILocalInvMedCodeAction : ICodeAction
    {
    }

    public interface IInHouseMedCodeAction : ICodeAction
    {
        int? MedID { get; }
    }
}

namespace SelveMex.Common.BLL.Forms
{
    /// <summary>An action that adds a code to the encounter of the form.</summary>
    public abstract class CodeAction : FormAction, ICodeAction
    {
        [XmlAttribute("codeId")]
        public int CodeID { get; set; }

        protected T Load<T>() where T : ORMapping.EntityBase => Form?.EntityFinder?.SafeLoad<T>(CodeID);
    }

    public class DiagnosisCodeAction : CodeAction, IDiagnosisCodeAction
    {
        public DiagnosticCodeBLL CodeBLL => Load<DiagnosticCodeBLL>();
    }

    public class ProcedureCodeAction : CodeAction, IProcedureCodeAction
    {
        [XmlAttribute("units")]
        public int Units { get; set; } = 1;

        public ProcedureCodeBLL CodeBLL => Load<ProcedureCodeBLL>();
    }

    public class LabCodeAction : CodeAction, ILabCodeAction
    {
        public LabCodeBLL CodeBLL => Load<LabCodeBLL>();
    }

    public class RadiologyCodeAction : CodeAction, IRadiologyCodeAction
    {
        public RadiologyCodeBLL CodeBLL => Load<RadiologyCodeBLL>();
    }

    public class ImmunizationCodeAction : CodeAction, IImmunizationCodeAction
    {
        public ImmunizationCodeBLL CodeBLL => Load<ImmunizationCodeBLL>();
    }

    public class HealthResourceCodeAction : CodeAction, IHealthResourceCodeAction
    {
    }

    public class MedFavoriteCodeAction : CodeAction, IMedFavoriteCodeAction
    {
        public int MedicationFavoriteId => CodeID;
    }

    public class OutsideMedCodeAction : CodeAction, IOutsideMedCodeAction
    {
        [XmlIgnore]
        public int? MedId { get; set; }

        [XmlAttribute("medId")]
        public string MedIdText { get => MedId?.ToString(); set => MedId = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value); }
    }

    public class LocalInvMedCodeAction : CodeAction, ILocalInvMedCodeAction
    {
    }

    public class InHouseMedCodeAction : CodeAction, IInHouseMedCodeAction
    {
        [XmlIgnore]
        public int? MedID { get; set; }

        [XmlAttribute("medId")]
        public string MedIDText { get => MedID?.ToString(); set => MedID = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value); }
    }
}
