/*
 * Carries the values for updating an existing medication, identified by MedicationId and guarded
 * by RowVersion, with an optional encounter note given by id and row version. It holds no logic:
 * each property is a plain nullable value or string. The PropertyDescription attributes attach
 * labels, hints, required flags, lengths and scales for whatever reads them. Unlike AddMedArg, it
 * overrides no validation itself.
 */
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class UpdateMedArg : BaseSimple, IOptionalEncounterServiceArgs
    {
        /// <summary>
        /// Neither note field is marked Required here, whereas AddMedArg requires both whenever no
        /// new encounter is created.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// The property is nullable although its attribute marks it Required, so a missing id
        /// reaches readers as null rather than zero.
        /// </summary>
        [PropertyDescription(Label = "MedicationId", Required = true)]
        public int? MedicationId { get; set; }

        [PropertyDescription(Label = "Sig")]
        public string Sig { get; set; }

        /// <summary>
        /// Quantity is decimal? with Scale 3, while DaysSupply and Refills are int? with Scale 0;
        /// Refills is Required and DaysSupply is not.
        /// </summary>
        [PropertyDescription(MaxLength = 8, LogicalFieldType = default(LogicalFieldType), Label = "Quantity", Hint = "The quantity for the Medication ordered.", Required = true, Scale = 3)]
        public decimal? Quantity { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Days Supply", Hint = "The Days Supply specified for the Medication Order.", Required = false, Scale = 0)]
        public int? DaysSupply { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Refills", Hint = "The number of refills allowed for the Medication Order.", Required = true, Scale = 0)]
        public int? Refills { get; set; }

        [PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Quantity Units", Hint = "The units related to the quantity for a Medication e.g. Blister Pack, Tablet.", Required = false, Scale = 0)]
        public string QuantityUnits { get; set; }

        /// <summary>
        /// These bool? flags use MaxLength 1, and an unset flag stays null here rather than
        /// becoming false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "PRN", Hint = "Indiciates if the Medication is PRN.", Required = false, Scale = 0)]
        public bool? Prn { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Dispense as Written", Hint = "Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).", Required = true, Scale = 0)]
        public bool? DispenseAsWritten { get; set; }

        /// <summary>
        /// Date properties name LogicalFieldType.DateTime, while most other properties use
        /// default(LogicalFieldType), the enum's zero value.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Start Date", Hint = "The Start Date for the Medication Order.", Required = false, Scale = 0)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// The attribute refers to MedicationBLL.StopDate through nameof, so renaming that property
        /// breaks compilation here rather than leaving a stale string.
        /// </summary>
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.StopDate), Label = "Stop Date")]
        public DateTime? StopDate { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Expiration Date", Hint = "The Expiration Date of the Medication Order/Prescription.", Required = false, Scale = 0)]
        public DateTime? ExpirationDate { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Effective Date", Hint = "The Effective Date of the Medication Order/Prescription.", Required = false, Scale = 0)]
        public DateTime? EffectiveDate { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Prescriber", Hint = "The On Site provider who ordered the Medication.", Required = false, Scale = 0)]
        public int? PrescribingProviderId { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Supervising User", Hint = "The Supervising provider of the On Site provider who ordered the Medication.", Required = false, Scale = 0)]
        public int? SupervisingProviderId { get; set; }

        [PropertyDescription(MaxLength = 35, LogicalFieldType = default(LogicalFieldType), Label = "Prior Authorization", Hint = "Prior Authorization Number.", Required = false, Scale = 0)]
        public string PriorAuth { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Outside Provider", Hint = "The Outside Provider who wrote the prescription for the Medication.", Required = false, Scale = 0)]
        public int? OutsideProviderId { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Notes to Pharmacist", Hint = "Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.", Required = false, Scale = 0)]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// As with StopDate, the nameof reference to MedicationBLL.InternalNote is checked by the
        /// compiler.
        /// </summary>
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.InternalNote), Label = "Internal Note")]
        public string InternalNote { get; set; }

        /// <summary>
        /// Billable and ShowOnStatement are Required yet nullable, so an absent value appears as
        /// null, not false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = true, Scale = 0)]
        public bool? Billable { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = true, Scale = 0)]
        public bool? ShowOnStatement { get; set; }

        /// <summary>
        /// RowVersion is Required, while EncounterNoteRowVersion above is optional; they are
        /// separate values.
        /// </summary>
        [PropertyDescription(Label = "RowVersion", Required = true)]
        public string RowVersion { get; set; }

        /// <summary>
        /// Required but declared bool?, so an unset value is null rather than false.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }
    }
}
