/*
 * Holds two shapes of a single vaccine quick-add. VaccineQuickAddModel is an input entry, such as
 * the items of AddVaccineSeriesModel, that names a vaccine by built-in type or custom type ID with
 * up to five dates. It passes validation when either type is given. VaccineQuickAddViewModel
 * copies the same values plus the vaccine's display text from a VaccineQuickAddView, and rebuilds
 * such a view for a given patient.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Immunization;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class VaccineQuickAddModel: ModelBase, IVaccineQuickAddImmArg
    {
        [PropertyDescription(Label = "Vaccine Type", Hint = "Vaccine to be applied")]
        public ImmVaccineType? ImmVaccineType { get; set; }
        [PropertyDescription(Label = "Custom Vaccine Type")]
        public int? CustomVaccineTypeId { get; set; }
        /// <summary>
        /// The five dates are independent nullable fields; nothing here requires them to be filled
        /// in order or to be ascending.
        /// </summary>
        [PropertyDescription(Label = "Date 1", Hint = "The 1st Vaccination will be applied on this Date.")]
        public DateTime?  VaccineDate1 { get; set; }
        [PropertyDescription(Label = "Date 2", Hint = "The 2nd Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate2 { get; set; }
        [PropertyDescription(Label = "Date 3", Hint = "The 3rd Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate3 { get; set; }
        [PropertyDescription(Label = "Date 4", Hint = "The 4th Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate4 { get; set; }
        [PropertyDescription(Label = "Date 5", Hint = "The 5th Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate5 { get; set; }

        /// <summary>
        /// Does not call base.InternalValidate, so this single check is all that this override
        /// applies; AddVaccineSeriesModel folds any resulting error into its own list.
        /// </summary>
        protected override bool InternalValidate()
        {
            // Either source is enough and both may be set: type null with CustomVaccineTypeId 7
            // passes, while both null fails. The error is a BaseValidationError, not tied to a
            // property.
            if (!ImmVaccineType.HasValue && !CustomVaccineTypeId.HasValue)
            {
                ValidationErrors.Add(new SelveMex.Common.Shared.Validation.BaseValidationError("ImmVaccineType or CustomVaccineTypeId must be specified"));
            }

            return ValidationErrors.Count == 0;
        }
    }

    [TypeScriptCodeGen]
    public class VaccineQuickAddViewModel : ModelBase
    {
        /// <summary>
        /// The null-conditional reads let a null view yield a model with every property null
        /// instead of throwing.
        /// </summary>
        public VaccineQuickAddViewModel(VaccineQuickAddView view)
        {
            ImmVaccineType = view?.ImmVaccineType;
            ImmVaccineTypeText = view?.ImmVaccineTypeText;
            CustomVaccineTypeId = view?.CustomVaccineTypeId;
            
            VaccineDate1 = view?.VaccineDate1;
            VaccineDate2 = view?.VaccineDate2;
            VaccineDate3 = view?.VaccineDate3;
            VaccineDate4 = view?.VaccineDate4;
            VaccineDate5 = view?.VaccineDate5;
        }

        /// <summary>
        /// Passes type, custom type ID, pat and text to the view's constructor, then sets the five
        /// dates through the initializer. The initializer runs after the constructor, so those date
        /// values stand.
        /// </summary>
        public VaccineQuickAddView ToView(PatientBLL pat)
        {
            var view = new VaccineQuickAddView(ImmVaccineType, CustomVaccineTypeId, pat, ImmVaccineTypeText)
            {
                VaccineDate1 = VaccineDate1,
                VaccineDate2 = VaccineDate2,
                VaccineDate3 = VaccineDate3,
                VaccineDate4 = VaccineDate4,
                VaccineDate5 = VaccineDate5
            };

            return view;
        }

        [PropertyDescription(Label = "Vaccine Type", Hint = "Vaccine to be applied")]
        public ImmVaccineType? ImmVaccineType { get; set; }
        [PropertyDescription(Label = "Vaccine", Hint = "Vaccine to be applied")]
        public string ImmVaccineTypeText { get; set; }
        [PropertyDescription(Label = "Custom Vaccine Type")]
        public int? CustomVaccineTypeId { get; set; }
        [PropertyDescription(Label = "Date 1", Hint = "The 1st Vaccination will be applied on this Date.")]
        public DateTime?  VaccineDate1 { get; set; }
        [PropertyDescription(Label = "Date 2", Hint = "The 2nd Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate2 { get; set; }
        [PropertyDescription(Label = "Date 3", Hint = "The 3rd Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate3 { get; set; }
        [PropertyDescription(Label = "Date 4", Hint = "The 4th Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate4 { get; set; }
        [PropertyDescription(Label = "Date 5", Hint = "The 5th Vaccination will be applied on this Date (If applicable).")]
        public DateTime? VaccineDate5 { get; set; }
    }
}
