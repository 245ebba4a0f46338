/*
 * Holds three input models for immunization requests, each checking its own business rules in
 * InternalValidate after the base rules have run. Two of them require a non-empty list of
 * diseases. The off-site model requires a vaccine type of either kind and, for an existing record,
 * a row version, and then copies its values into an AddUpdateOffSiteImmArg. Each validator reports
 * success only by whether ValidationErrors is empty after its own checks, so errors added by the
 * base call also make it fail.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Immunization;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class AddImmExemptionsModel : ModelBase
    {
        [PropertyDescription(Label = "Diseases", Required = true)]
        public List<ImmDisease> ExemptionTypes { get; set; }

        [PropertyDescription(Label = "Exemption Model")]
        [TypeScriptCodeGenReference("ImmExemptionModel", "", false)]
        public ImmExemptionModel ExemptionModel { get; set; }

        protected override bool InternalValidate()
        {
            // The base return value is discarded, but any errors it adds still count, because the
            // result below is read from ValidationErrors.
            base.InternalValidate();

            // A null list gives null != true and an empty list gives false != true, so both add
            // the error; a list with one or more diseases passes.
            if (ExemptionTypes?.Any() != true)
            {
                ValidationErrors.Add(new BaseValidationError("At least 1 Exemption Type is required."));
            }
            return ValidationErrors.Count == 0;
        }
    }

    [TypeScriptCodeGen]
    public class AddImmTitersModel : ModelBase
    {
        [PropertyDescription(Label = "Diseases", Required = true)]
        public List<ImmDisease> TiterTypes { get; set; }

        [PropertyDescription(Label = "Titer Model")]
        [TypeScriptCodeGenReference("ImmTiterModel", "", false)]
        public ImmTiterModel TiterModel { get; set; }

        protected override bool InternalValidate()
        {
            base.InternalValidate();

            // This is the same null-or-empty test as the exemption model, so a list with zero
            // entries fails.
            if (TiterTypes?.Any() != true)
            {
                ValidationErrors.Add(new BaseValidationError("At least 1 Titer Type is required."));
            }
            return ValidationErrors.Count == 0;
        }
    }

    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddUpdateOffSiteImmModel : ModelBase
    {
        [PropertyDescription(Label = "Patient Id", Required = true)]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Immunization Id")]
        public int? ImmunizationId { get; set; }

        [PropertyDescription(Label = "Vaccine Type")]
        public ImmVaccineType? VaccineType { get; set; }

        [PropertyDescription(Label = "Custom Vaccine Type")]
        public int? CustomVaccineTypeId { get; set; }

        [PropertyDescription(Label = "Vaccination Date", Required = true)]
        public DateTime? Date { get; set; }

        [PropertyDescription(Label = "Include In Compliance Check")]
        public bool IncludeInComplianceCheck { get; set; }

        [PropertyDescription(Label = "Verified")]
        public bool Verified { get; set; }

        [PropertyDescription(Label = "On-Site")]
        public bool OnSite { get; set; }

        [PropertyDescription(Label = "Dose Number")]
        public int? DoseNumber { get; set; }

        [PropertyDescription(Label = "Series Complete")]
        public bool? SeriesComplete { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        protected override bool InternalValidate()
        {
            // Adds the default validation rules
            base.InternalValidate();

            // Some business rules
            if (!VaccineType.HasValue)
            {
                // Only the case where both are missing fails; supplying both a standard and a
                // custom vaccine type is accepted.
                if (!CustomVaccineTypeId.HasValue)
                {
                    this.ValidationErrors.Add(new BaseValidationError("Either Vaccine Type or Custom Vaccine Type must be specified."));
                }
            }
            // A non-null ImmunizationId marks an update, which needs the row version;
            // IsNullOrEmpty treats an empty string the same as a missing one.
            if (ImmunizationId != null)
            {
                if (string.IsNullOrEmpty(RowVersion))
                {
                    this.ValidationErrors.Add(new BaseValidationError("Row Version must be specified for existing immunizations."));
                }
            }
            return this.ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Copies all twelve properties one-to-one without running validation, so nulls and rule
        /// breaches pass through unchanged; nothing here rejects a model that failed
        /// InternalValidate.
        /// </summary>
        public AddUpdateOffSiteImmArg ToAddUpdateVaccinationArg()
        {
            return new AddUpdateOffSiteImmArg()
            {
                PatientId = this.PatientId,
                ImmunizationId = this.ImmunizationId,
                VaccineType = this.VaccineType,
                CustomVaccineTypeId = this.CustomVaccineTypeId,
                Date = this.Date,
                Note = this.Note,
                IncludeInComplianceCheck = this.IncludeInComplianceCheck,
                Verified = this.Verified,
                OnSite = this.OnSite,
                DoseNumber = this.DoseNumber,
                SeriesComplete = this.SeriesComplete,
                RowVersion = this.RowVersion,
            };
        }
    }
}
