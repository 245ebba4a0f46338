/*
 * Collects the input for adding or updating a PPD record on an encounter note: test and result
 * timing, induration, reader, step, TB information type and vaccine details. InternalValidate runs
 * the base validation first. When IsNew is set, it then drops errors on ImmTbInfoId and RowVersion
 * and decides the outcome from what remains in ValidationErrors. ToAddUpdatePpdArg copies the
 * values into an AddUpdatePpdArg without checks of its own.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Immunization;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Linq;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class AddUpdatePpdModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        /// <summary>
        /// Row version of the PPD record itself, separate from the note's EncounterNoteRowVersion
        /// above; it is one of the two properties whose validation errors are dropped for new
        /// records.
        /// </summary>
        [PropertyDescription(Label = "Row Version", Required = false)]
        public string RowVersion { get; set; }

        // Shared controles
        [PropertyDescription(Label = "Test Date", Required = true)]
        public DateTime? TestDate { get; set; }
        /// <summary>
        /// Date and time arrive as separate values and are passed on separately in
        /// ToAddUpdatePpdArg; nothing in this class merges them.
        /// </summary>
        [PropertyDescription(Label = "Test Time", Required = false)]
        public DateTime? TestTime { get; set; }
        [PropertyDescription(Label = "Induration", Required = false)]
        public decimal? Induration { get; set; }
        [PropertyDescription(Label = "Result Date", Required = false)]
        public DateTime? ResultDate { get; set; }
        [PropertyDescription(Label = "Result Time", Required = false)]
        public DateTime? ResultTime { get; set; }
        [PropertyDescription(Label = "PPD Result", Required = false)]
        public PPDResult? PpdResult { get; set; }
        /// <summary>
        /// ReadBy holds an id and ReadByName a display name; both are copied independently, so
        /// nothing here keeps them consistent.
        /// </summary>
        [PropertyDescription(Label = "Read By ID", Required = false)]
        public int? ReadBy { get; set; }
        [PropertyDescription(Label = "Read By", Required = false)]
        public string ReadByName { get; set; }
        [PropertyDescription(Label = "Step Number", Required = false)]
        public int? StepNumber { get; set; }
        [PropertyDescription(Label = "Imm TB Info ID", Required = false)]
        public int? ImmTbInfoId { get; set; }
        [PropertyDescription(Label = "Patient", Required = true)]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "TB Information Type", Required = true)]
        public ImmTbInfoType? ImmTbInfoType { get; set; }
        [PropertyDescription(Label = "Start Date", Required = false)]
        public DateTime? InhStartDate { get; set; }
        [PropertyDescription(Label = "Note", Required = false)]
        public string Note { get; set; }

        // Vaccine Controls
        [PropertyDescription(Label = "Reason", Required = false)]
        public string Reason { get; set; }
        [PropertyDescription(Label = "Dose", Required = false)]
        public string Dose { get; set; }
        [PropertyDescription(Label = "Units", Required = false)]
        public string Units { get; set; }
        [PropertyDescription(Label = "Route", Required = false)]
        public string Route { get; set; }
        [PropertyDescription(Label = "Site", Required = false)]
        public string Site { get; set; }
        [PropertyDescription(Label = "Manufacturer", Required = false)]
        public string Manufacturer { get; set; }
        [PropertyDescription(Label = "Lot", Required = false)]
        public string Lot { get; set; }
        [PropertyDescription(Label = "Expiration Date", Required = false)]
        public DateTime? ExpirationDate { get; set; }

        // other
        [PropertyDescription(Label = "Is New", Required = false)]
        public bool IsNew { get; set; }
        [PropertyDescription(Label = "Is Result", Required = false)]
        public bool IsResult { get; set; }

        /// <summary>
        /// Returns true only when ValidationErrors is empty after the removals. The return value of
        /// the base call is ignored, so the remaining count alone decides the result.
        /// </summary>
        protected override bool InternalValidate()
        {
            // Runs first so that the removals below act on the error list as it stands after base
            // validation.
            base.InternalValidate();

            // When IsNew is true, errors on ImmTbInfoId and RowVersion do not count against the
            // model; for an existing record they stay.
            if (IsNew)
            {
                // Matches only PropertyValidationError entries by property name and removes just
                // the first one, so if the list holds two errors for ImmTbInfoId, one remains
                // after this step.
                var immTbInfoIdError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && ((PropertyValidationError)v).PropertyName == nameof(ImmTbInfoId));

                if (immTbInfoIdError != null)
                {
                    ValidationErrors.Remove(immTbInfoIdError);
                }

                // Same lookup for RowVersion; EncounterNoteRowVersion has a different name, so its
                // errors are always kept.
                var rowVersionError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && ((PropertyValidationError)v).PropertyName == nameof(RowVersion));

                if (rowVersionError != null)
                {
                    ValidationErrors.Remove(rowVersionError);
                }
            }

            // Example: with IsNew true and errors on RowVersion and TestDate, the RowVersion entry
            // is removed, one error remains and the method returns false.
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Copies every property except IsNew and IsResult into a new AddUpdatePpdArg; those two
        /// flags are not passed on.
        /// </summary>
        public AddUpdatePpdArg ToAddUpdatePpdArg()
        {
            var arg = new AddUpdatePpdArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                RowVersion = RowVersion,
                Reason = Reason,
                Dose = Dose,
                Units = Units,
                Route = Route,
                Site = Site,
                Manufacturer = Manufacturer,
                Lot = Lot,
                ExpirationDate = ExpirationDate,
                Note = Note,
                TestDate = TestDate,
                TestTime = TestTime,
                Induration = Induration,
                ResultDate = ResultDate,
                ResultTime = ResultTime,
                PpdResult = PpdResult,
                ReadBy = ReadBy,
                ReadByName = ReadByName,
                StepNumber = StepNumber,
                ImmTbInfoId = ImmTbInfoId,
                PatientId = PatientId,
                ImmTbInfoType = ImmTbInfoType,
                InhStartDate = InhStartDate
            };

            return arg;
        }
    }
}
