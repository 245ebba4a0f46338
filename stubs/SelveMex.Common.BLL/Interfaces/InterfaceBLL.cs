// Stand-in for the framework's interface record (INTERFACE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Interfaces
{
    [ClassDescription(TableName = "INTERFACE", FriendlyName = "Interface")]
    public partial class InterfaceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DIRECTION", Required = true, Label = "Direction")] public InterfaceDirection? Direction { get; set; }
        [PropertyDescription(FieldName = "CODE_EDITOR_DISPLAY_TYPE", Required = true, Label = "Code Editor Display")] public InterfaceCodeDisplay? CodeEditorDisplayType { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_IN_USER_EDITOR", Required = true, Label = "Display In User Editor")] public bool? DisplayInUserEditor { get; set; }
        [PropertyDescription(FieldName = "SEND_ON_APPT_CHECK_IN", Label = "Send on Appt Check-In")] public bool? SendOnApptCheckIn { get; set; }
        [PropertyDescription(FieldName = "MAX_SIG_LENGTH", Label = "Max. Sig. Length")] public int? MaxSigLength { get; set; }
        [PropertyDescription(FieldName = "MEDICATION_TYPE", Label = "Medication Type")] public MedicationType? MedicationType { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_IN_PLAN_EDITOR", Required = true, Label = "Display In Plan Editor")] public bool? DisplayInPlanEditor { get; set; }
        [PropertyDescription(FieldName = "SIGN_CONTROLLED_MEDS", Label = "Sign Controlled Substances")] public bool? SignControlledMeds { get; set; }
        [PropertyDescription(FieldName = "NON_CS_SUMMARY", Label = "Show Electronic Prescribing Summary for Non-Controlled Substances.")] public bool? NonCsSummary { get; set; }
        [PropertyDescription(FieldName = "SERVICE_TOKEN", MaxLength = 30, Label = "Service Token")] public string ServiceToken { get; set; }
        [PropertyDescription(FieldName = "MED_PAYLOAD_TYPE", Label = "Med Payload Type")] public MedPayloadType? MedPayloadType { get; set; }
    }
}

namespace SelveMex.Common.BLL.Interfaces
{
    using System.Collections.Generic;
    using SelveMex.Common.Shared;

    /// <summary>Finds the interfaces medications are sent to (those with a medication type).</summary>
    public class MedicationInterfaceFinder
    {
        private readonly IEntityFinder finder;

        public MedicationInterfaceFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<InterfaceBLL> GetMedInterfaces() => finder.Search<InterfaceBLL>("NAME", new Predicate("MEDICATION_TYPE", Operator.IsNotNull));
    }
}
