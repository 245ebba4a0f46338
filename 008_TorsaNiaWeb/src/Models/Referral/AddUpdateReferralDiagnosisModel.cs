using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Referral
{
  /// <summary>
  /// Request shape for one diagnosis on an add or update. DiagnosticCodeId and Sequence are
  /// nullable so that a missing value can be reported through the Required rule rather than
  /// silently defaulting to zero.
  /// </summary>
  [TypeScriptCodeGen]
  public class AddUpdateReferralDiagnosisModel : ModelBase
  {
    #region Properties (2) 

    /// <summary>
    /// Gets or sets the diagnostic code id.
    /// </summary>
    /// <value>
    /// The diagnostic code id.
    /// </value>
    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Diagnostic Code ID", Hint = "The Diagnosis associated with an Outbound Referral.", Required = true, Scale = 0)]
    public int? DiagnosticCodeId { get; set; }

      /// <summary>
      /// Gets or sets the sequence.
      /// </summary>
      /// <value>
      /// The sequence.
      /// </value>
      [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Sequence", Hint = "The sequence of the Diagnosis associated with an Outbound Referral.", Required = true, Scale = 0)]
      public virtual int? Sequence { get; set; }
  #endregion Properties 
  }
}
