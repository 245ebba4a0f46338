/*
 * Holds one off-site PPD skin-test entry as received by the web layer, checks it, and hands it to
 * the business layer as an AddUpdatePpdArg. Validation runs the base rules first. For a new entry
 * only, it then removes errors recorded against ImmTbInfoId and RowVersion, and judges the result
 * by whatever errors remain. ToAddUpdatePpdArg copies the fields across one for one; IsNew steers
 * validation only and is not passed on.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Immunization;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
    /// <summary>
    /// Every property except IsNew is nullable, so a field missing from the request arrives as null
    /// rather than as a default such as 0 or DateTime.MinValue.
    /// </summary>
    [TypeScriptCodeGen]
    public class AddUpdateOffSitePpdModel : ModelBase
    {
        [PropertyDescription(Label = "Row Version", Required = false)]
        public string RowVersion { get; set; }
        [PropertyDescription(Label ="Test Date", Required = true)]
        public DateTime? TestDate { get; set; }
        [PropertyDescription(Label ="Test Time", Required = false)]
        public DateTime? TestTime { get; set; }
        [PropertyDescription(Label = "Induration", Required = false)]
        public decimal? Induration { get; set; }
        [PropertyDescription(Label = "Result Date", Required = false)]
        public DateTime? ResultDate { get; set; }
        [PropertyDescription(Label = "Result Time", Required = false)]
        public DateTime? ResultTime { get; set; }
        [PropertyDescription(Label = "PPD Result", Required = false)]
        public PPDResult? PpdResult { get; set; }
        [PropertyDescription(Label = "Read By ID", Required = false)]
        public int? ReadBy { get; set; }
        [PropertyDescription(Label = "Read By", Required = false)]
        public string ReadByName { get; set; }
        [PropertyDescription(Label = "Step Number", Required = false)]
        public int? StepNumber { get; set; }
        [PropertyDescription(Label = "Imm TB Info ID", Required = false)]
        public int? ImmTbInfoId { get; set; }
        /// <summary>
        /// Labelled required yet typed int?, so an absent patient stays null and is not mistaken
        /// for ID 0.
        /// </summary>
        [PropertyDescription(Label = "Patient", Required = true)]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "TB Information Type", Required = true)]
        public ImmTbInfoType? ImmTbInfoType { get; set; }
        [PropertyDescription(Label = "Start Date", Required = false)]
        public DateTime? InhStartDate { get; set; }
        [PropertyDescription(Label = "Note", Required = false)]
        public string Note { get; set; }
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
        /// <summary>
        /// Read only by InternalValidate; a bool defaults to false, so a request that omits it is
        /// validated as an existing entry and keeps any ImmTbInfoId and RowVersion errors.
        /// </summary>
        [PropertyDescription(Label = "Is New", Required = false)]
        public bool IsNew { get; set; }

        protected override bool InternalValidate()
        {
            // The returned flag is not kept; the base rules report through ValidationErrors, which
            // is filtered below and counted at the end.
            base.InternalValidate();

            if (IsNew)
            {
                //Don't bother with this, CareProvider can't do anything about it.
                var immTbInfoIdPropertyValidationError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && ((PropertyValidationError) v).PropertyName == "ImmTbInfoId");
                // FirstOrDefault finds only the first error for the property, so if the base rules
                // recorded two for ImmTbInfoId the second stays and still fails validation.
                if (immTbInfoIdPropertyValidationError != null)
                {
                    ValidationErrors.Remove(immTbInfoIdPropertyValidationError);
                }

                // Same removal for RowVersion; errors that are not PropertyValidationError
                // instances are never touched by either filter.
                var rowVersionPropertyValidationError = ValidationErrors.FirstOrDefault(v => v is PropertyValidationError && ((PropertyValidationError)v).PropertyName == "RowVersion");
                if (rowVersionPropertyValidationError != null)
                {
                    ValidationErrors.Remove(rowVersionPropertyValidationError);
                }
            }

            // For example, a new entry whose only base errors were one on ImmTbInfoId and one on
            // RowVersion ends with an empty list and returns true, while an existing entry with
            // the same two errors returns false.
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Performs no validation of its own, so nulls and unchecked values pass straight into the
        /// argument; each property maps to the like-named one.
        /// </summary>
        public AddUpdatePpdArg ToAddUpdatePpdArg()
        {
            return new AddUpdatePpdArg()
            {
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
        }
    }
}
