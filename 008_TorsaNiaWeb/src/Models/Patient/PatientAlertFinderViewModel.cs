/*
 * Flat row model for one patient-alert finder result, carrying the alert's ids, type, text, tag,
 * dates and criticality plus a patient phone and email. The empty constructor leaves values at
 * their defaults. The other constructor fills them from a PatientAlertFinderView with
 * Mapper.MapAll in the entity-to-model direction. The PropertyDescription attributes carry each
 * field's labels, lengths and required flags.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System;

    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientAlertFinderViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property at its default: null for the nullable and string members, false
        /// for IsCalculated.
        /// </summary>
        public PatientAlertFinderViewModel()
        {
        }

        public PatientAlertFinderViewModel(PatientAlertFinderView finderView)
        {
            // FromEntityToModel reads from finderView and writes into this instance; Mapper
            // decides which members pair up.
            Mapper.MapAll(this, finderView, MapDirection.FromEntityToModel);
        }

        [PropertyDescription(
            Label = "Phone",
            Hint = "Primary Phone Number.")]
        public string PatientPhone { get; set; }

        /// <summary>
        /// Marked Required, yet nullable, so it can hold null until something validates it.
        /// </summary>
        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            Label = "Patient Alert ID",
            Description = "Unique Number for the Patient Alert.",
            Hint = "Unique Number for the Patient Alert.")]
        public int? PatientAlertId { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            Reportable = true,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Patient ID",
            Description = "DraviVel unique number for the Patient.",
            Hint = "DraviVel unique number for the Patient.")]
        public int? PatientId { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            Reportable = true,
            Label = "Alert Type",
            Description = "Type of Alert  - predefined list including Scheduling, Billing, Patient, Invoice. ",
            Hint = "Type of Alert  - predefined list.")]
        public PatientAlertType? AlertType { get; set; }

        /// <summary>
        /// Alert is the only property in this class given an explicit FieldName, ALERT.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            Reportable = true,
            FieldName = "ALERT",
            Label = "Alert",
            Description = "Alert Detail.",
            Hint = "Alert Detail.")]
        public string Alert { get; set; }

        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Reportable = true,
            Label = "Alert Tag",
            Description = "The Institution defined Patient Alert Tag.",
            Hint = "The Institution defined Patient Alert Tag.")]
        public int? PatientAlertTagId { get; set; }

        [PropertyDescription(
            MaxLength = -1,
            Reportable = true,
            Label = "Start Date",
            Description = "Date at which the alert is in effect.",
            Hint = "Date at which the alert is in effect.")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// The property is named EndDate while its label reads Stop Date.
        /// </summary>
        [PropertyDescription(
            MaxLength = -1,
            Reportable = true,
            Label = "Stop Date",
            Description = "Date at which the alert expires.",
            Hint = "Date at which the alert expires.")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Nullable like AlertType, so a row with no value keeps null rather than the enum's
        /// default value.
        /// </summary>
        [PropertyDescription(
            MaxLength = 9,
            Scale = 0,
            Required = true,
            Reportable = true,
            Label = "Criticality",
            Description = "An Enum that denotes the critical nature of the Alert.  Values include Critical, Warning and Informational.",
            Hint = "An Enum that denotes the critical nature of the Alert.  Values include Critical, Warning and Informational.")]
        public PatientAlertCriticality? Criticality { get; set; }

        /// <summary>
        /// IsCalculated, Tag and EmailAddress carry only a Label, unlike the fully described alert
        /// columns above.
        /// </summary>
        [PropertyDescription(
            Label = "IsCalculated")]
        public bool IsCalculated { get; set; }

        [PropertyDescription(
            Label = "Tag")]
        public string Tag { get; set; }
        
        [PropertyDescription(
            Label = "Email")]
        public string EmailAddress { get; set; }
    }
}
