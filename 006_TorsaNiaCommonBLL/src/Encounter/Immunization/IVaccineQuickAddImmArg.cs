/*
 * One quick-add vaccine entry: an ImmVaccineType, a custom vaccine type id, up to five dates, a
 * Validate method returning a bool, and a list of validation errors.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public interface IVaccineQuickAddImmArg
    {
        bool Validate();

        ImmVaccineType? ImmVaccineType { get; set; }
        int? CustomVaccineTypeId { get; set; }
        DateTime? VaccineDate1 { get; set; }
        DateTime? VaccineDate2 { get; set; }
        DateTime? VaccineDate3 { get; set; }
        DateTime? VaccineDate4 { get; set; }
        DateTime? VaccineDate5 { get; set; }

        IList<BaseValidationError> ValidationErrors { get; }
    }
}
