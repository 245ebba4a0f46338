using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Common.BLL.Referral
{
    /// <summary>
    /// An object that holds the DiagnosticCodeId and Sequence when adding/updating a Diagnosis of a Referral.
    /// </summary>
    public class AddUpdateReferralDiagnosisArg : BaseSimple
    {
        /// <summary>
        /// Both fields are required integers of at most nine digits with no decimals.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.PrimaryKey, Scale = 0, Required = true, Label = "Diagnostic Code ID", Hint = "The Diagnosis associated with an Outbound Referral.")]
        public int? DiagnosticCodeId { get; set; }

        /// <summary>
        /// Virtual so subclasses can override the sequence property.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.PrimaryKey, Scale = 0, Required = true, Label = "Sequence", Hint = "The sequence of the Diagnosis associated with an Outbound Referral.")]
        public virtual int? Sequence { get; set; }
    }
}
