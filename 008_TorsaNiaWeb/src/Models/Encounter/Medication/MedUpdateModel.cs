/*
 * Carries an edit to an existing medication order, together with optional details of the encounter
 * note that holds it. CreateUpdateMedArg copies every property into the UpdateMedArg field of the
 * same name. The one change it makes is that a missing UpdateEncounterNote becomes false. The
 * model adds no validation of its own.
 */
using System;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Encounter.Medication;
// ReSharper disable InconsistentNaming
using EvmeTra.WebAPI.Common;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    [TypeScriptCodeGen]
    public class MedUpdateModel : ModelBase
    {
        /// <summary>
        /// Nullable values pass through as they are, so a null Quantity or Refills reaches
        /// UpdateMedArg as null even though their descriptions mark them required.
        /// EncounterNoteRowVersion and RowVersion are copied separately: the first goes with the
        /// encounter note fields, and the second lands in the argument's own RowVersion.
        /// </summary>
        public UpdateMedArg CreateUpdateMedArg()
        {
            return new UpdateMedArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                MedicationId = MedicationId,
                Sig = Sig,
                Quantity = Quantity,
                DaysSupply = DaysSupply,
                Refills = Refills,
                QuantityUnits = QuantityUnits,
                Prn = Prn,
                DispenseAsWritten = DispenseAsWritten,
                StartDate = StartDate,
                StopDate = StopDate,
                ExpirationDate = ExpirationDate,
                EffectiveDate = EffectiveDate,
                PrescribingProviderId = PrescribingProviderId,
                SupervisingProviderId = SupervisingProviderId,
                PriorAuth = PriorAuth,
                OutsideProviderId = OutsideProviderId,
                SpecialInstructions = SpecialInstructions,
                InternalNote = InternalNote,
                Billable = Billable,
                ShowOnStatement = ShowOnStatement,
                RowVersion = RowVersion,
                UpdateEncounterNote = UpdateEncounterNote ?? false
            };
        }

        /// <summary>
        /// This value and EncounterNoteRowVersion are optional here, unlike their counterparts in
        /// DeleteMedModel, which are marked required.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "MedicationId", Required = true)]
        public int? MedicationId { get; set; }

        [PropertyDescription(Label = "Sig")]
        public string Sig { get; set; }

        [PropertyDescription(MaxLength = 8, LogicalFieldType = LogicalFieldType.Standard, Label = "Quantity", Hint = "The quantity for the Medication ordered.", Required = true, Scale = 3)]
        public decimal? Quantity { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Days Supply", Hint = "The Days Supply specified for the Medication Order.", Required = false, Scale = 0)]
        public int? DaysSupply { get; set; }

        /// <summary>
        /// Marked required in its description yet typed int?, so absence is represented as null and
        /// CreateUpdateMedArg does not catch it.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Refills", Hint = "The number of refills allowed for the Medication Order.", Required = true, Scale = 0)]
        public int? Refills { get; set; }

        [PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Standard, Label = "Quantity Units", Hint = "The units related to the quantity for a Medication e.g. Blister Pack, Tablet.", Required = false, Scale = 0)]
        public string QuantityUnits { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "PRN", Hint = "Indicates if the Medication is PRN.", Required = false, Scale = 0)]
        public bool? Prn { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "Dispense as Written", Hint = "Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).", Required = true, Scale = 0)]
        public bool? DispenseAsWritten { get; set; }

        /// <summary>
        /// The start, expiration and effective dates are described with LogicalFieldType.DateTime,
        /// while the fill models in this namespace describe their dates with LogicalFieldType.Date.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Start Date", Hint = "The Start Date for the Medication Order.", Required = false, Scale = 0)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Names MedicationBLL.StopDate through typeof and nameof instead of spelling out length
        /// and field type inline. Using nameof means renaming that property causes a compile error
        /// here rather than a silent mismatch.
        /// </summary>
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.StopDate), Label = "Stop Date")]
        public DateTime? StopDate { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Expiration Date", Hint = "The Expiration Date of the Medication Order/Prescription.", Required = false, Scale = 0)]
        public DateTime? ExpirationDate { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Effective Date", Hint = "The Effective Date of the Medication Order/Prescription.", Required = false, Scale = 0)]
        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// The prescriber, supervising and outside provider ids are separate optional ints, and all
        /// three are copied without any check that they agree.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Prescriber", Hint = "The On Site provider who ordered the Medication.", Required = false, Scale = 0)]
        public int? PrescribingProviderId { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Supervising User", Hint = "The Supervising provider of the On Site provider who ordered the Medication.", Required = false, Scale = 0)]
        public int? SupervisingProviderId { get; set; }

        [PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.Standard, Label = "Prior Authorization", Hint = "Prior Authorization Number.", Required = false, Scale = 0)]
        public string PriorAuth { get; set; }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Standard, Label = "Outside Provider", Hint = "The Outside Provider who wrote the prescription for the Medication.", Required = false, Scale = 0)]
        public int? OutsideProviderId { get; set; }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Standard, Label = "Notes to Pharmacist", Hint = "Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.", Required = false, Scale = 0)]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Like StopDate, takes its description from a MedicationBLL property by name.
        /// </summary>
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.InternalNote), Label = "Internal Note")]
        public string InternalNote { get; set; }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "Billable", Hint = "Indicates if the Medication should be included in the billing process.", Required = true, Scale = 0)]
        public bool? Billable { get; set; }

        /// <summary>
        /// Billable and ShowOnStatement are marked required here but optional in the fill models.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Standard, Label = "Show On Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = true, Scale = 0)]
        public bool? ShowOnStatement { get; set; }

        /// <summary>
        /// Distinct from EncounterNoteRowVersion. Each is copied to its matching field, and neither
        /// is compared or checked here.
        /// </summary>
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }
    }
}
