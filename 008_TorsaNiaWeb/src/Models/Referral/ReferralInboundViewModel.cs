/*
 * Exposes one inbound referral row to the web layer. The parameterless constructor lets binders
 * and serializers create an empty instance, while the other constructor fills the properties from
 * a ReferralInboundView through Mapper.MapAll in the ToModel direction. Several display values are
 * held as strings rather than typed values, such as the provider name, appointment date and the
 * note and image indicators. The PropertyDescription metadata supplies labels, hints and, for some
 * members, column names and size limits.
 */
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Web;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class ReferralInboundViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property at its default, which is null for all of them given their nullable
        /// or reference types.
        /// </summary>
        public ReferralInboundViewModel() { }

        public ReferralInboundViewModel(ReferralInboundView view)
        {
            // All values come from Mapper.MapAll; this constructor sets no property itself.
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Signoff Status", Description = "Information regarding the status of the signoff/cosign if any.", Hint = "Information regarding the status of the signoff/cosign if any.")]
        public string SignOffStatus { get; set; }

        [PropertyDescription(Label = "Inbound Referral Id", Hint = "Inbound Referral Id")]
        public int? ReferralInboundId { get; set; }

        /// <summary>
        /// The metadata names the OUTSIDE_PROVIDER_ID column with MaxLength 9 and Required, while
        /// the property itself holds text under a friendly-name property name.
        /// </summary>
        [PropertyDescription(Label = "Outside Provider", Hint = "The Provider that referred the patient to be seen.", FieldName = "OUTSIDE_PROVIDER_ID", Description = "The Provider that referred the patient to be seen.", Required = true, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Scale = 0, MaxLength = 9, Reportable = true)]
        public string OutsideProviderFriendlyName { get; set; }

        [PropertyDescription(Label = "Patient Id", Hint = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Appointment Id", Hint = "Appointment Id")]
        public int? AppointmentId { get; set; }
        
        [PropertyDescription(Label = "Validated", Hint = "Validated")]
        public bool? Validated { get; set; }

        [PropertyDescription(Label = "Active", Hint = "Active")]
        public bool? Active { get; set; }

        [PropertyDescription(Label = "Authorization", Hint = "Authorization")]
        public string Authorization { get; set; }

        [PropertyDescription(Label = "Auth. Req'd", Hint = "Indicates if Authorization is required in order to be seen.", FieldName = "AUTHORIZATION_REQUIRED", Description = "Indicates if Authorization is required in order to be seen.", Required = true, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Scale = 0, MaxLength = 1, Reportable = true)]
        public bool? AuthorizationRequired { get; set; }

        [PropertyDescription(Label = "Note", Hint = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// A string indicator kept beside Note with the same Label and Hint, so the two can't be
        /// told apart by label alone.
        /// </summary>
        [PropertyDescription(Label = "Note", Hint = "Note")]
        public string HasNote { get; set; }

        [PropertyDescription(Label = "Date", Hint = "Date")]
        public DateTime? ReferralDate { get; set; }

        [PropertyDescription(Label = "Specialty", Hint = "Specialty")]
        public string SpecialtyText { get; set; }

        [PropertyDescription(Label = "Appt. Provider", Hint = "The primary provider for the Appointment.", FieldName = "PRIMARY_PROVIDER_ID", Required = false, Reportable = true)]
        public string PrimaryProvider { get; set; }

        /// <summary>
        /// Typed as string even though its metadata declares LogicalFieldType.DateTime and
        /// MaxLength -1, so the value arrives as text and is not parsed here.
        /// </summary>
        [PropertyDescription(Label = "Appt. Date", Hint = "Appointment Start Date and Time.", FieldName = "START_DATE", Description = "Appointment Start Date.", Required = true, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.DateTime, MaxLength = -1, Reportable = true)]
        public string AppointmentDate { get; set; }

        [PropertyDescription(Label = "Images", Hint = "Whether the Inbound Referral has images")]
        public string HasImages { get; set; }

        /// <summary>
        /// Shares the Outside Provider label, hint, Required flag and MaxLength 9 with
        /// OutsideProviderFriendlyName, but names no FieldName.
        /// </summary>
        [PropertyDescription(Label = "Outside Provider", Hint = "The Provider that referred the patient to be seen.", Description = "The Provider that referred the patient to be seen.", Required = true, Scale = 0, MaxLength = 9, Reportable = true)]
        public string GroupAndDisplayName { get; set; }

        [PropertyDescription(Label = "NPI", Hint = "Outside Provider National Provider Identification Number.")]
        public string Npi { get; set; }
    }
}
