/*
 * Maps a patient medication view onto a flat model and defines the search arguments that select
 * medications by patient. The view constructor copies each field straight across, so the model
 * holds the view's values as they were at construction. The parameterless constructor leaves
 * everything at its defaults for callers that fill in the properties themselves.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Medication
{
    [TypeScriptCodeGen]
    public class MedicationViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property at its default: null for the nullable ones, false for IsCurrent
        /// and the zero value for EntityType.
        /// </summary>
        public MedicationViewModel()
        {

        }

        /// <summary>
        /// Dereferences view at once, so a null view throws; the view's MedicationStatus goes into
        /// MedStatus, the one property whose name differs from its source.
        /// </summary>
        public MedicationViewModel(PatientMedicationView view)
        {
            this.MedicationId = view.MedicationId;
            this.PatientId = view.PatientId;
            this.Description = view.Description;
            this.OrderDate = view.OrderDate;
            this.PrescribingProvider = view.PrescribingProvider;
            this.Sig = view.Sig;
            this.Quantity = view.Quantity;
            this.StartDate = view.StartDate;
            this.StopDate = view.StopDate;
            this.IsCurrent = view.IsCurrent;
            this.MedicationType = view.MedicationType;
            this.EntityType = view.EntityType;
            this.OutsideMedicationType = view.OutsideMedicationType;
            this.MedStatus = view.MedicationStatus;
            this.RefillsRemaining = view.RefillsRemaining;
            this.QuantityRemaining = view.QuantityRemaining;

        }

        /// <summary>
        /// Properties that name a type and member in PropertyDescription point at MedicationBLL or
        /// PatientMedicationView instead of giving an inline Label; the later properties give their
        /// Label text directly.
        /// </summary>
        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.MedicationId))]
        public int? MedicationId { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.PatientId))]
        public int? PatientId { get; set; }

        [PropertyDescription(typeof(PatientMedicationView), nameof(PatientMedicationView.Description))]
        public string Description { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.OrderDate))]
        public DateTime? OrderDate { get; set; }

        [PropertyDescription(typeof(PatientMedicationView), nameof(PatientMedicationView.PrescribingProvider))]
        public string PrescribingProvider { get; set; }

        [PropertyDescription(typeof(PatientMedicationView), nameof(PatientMedicationView.Sig))]
        public string Sig { get; set; }

        [PropertyDescription(typeof(MedicationBLL), nameof(MedicationBLL.Quantity))]
        public decimal? Quantity { get; set; }

        [PropertyDescription(typeof(PatientMedicationView), nameof(PatientMedicationView.StartDate))]
        public DateTime? StartDate { get; set; }

        [PropertyDescription(typeof(PatientMedicationView), nameof(PatientMedicationView.StopDate))]
        public DateTime? StopDate { get; set; }

        [PropertyDescription(Label = "Is Current", Hint = "When true the medication is current")]
        public bool IsCurrent { get; set; }

        [PropertyDescription(Label = "Medication Type")]
        public MedicationType? MedicationType { get; set; }

        /// <summary>
        /// Unlike the other type fields, this one is not nullable, so it always holds a value.
        /// </summary>
        [PropertyDescription(Label = "Medication Entity Type")]
        public MedicationEntityType EntityType { get; set; }

        [PropertyDescription(Label = "Outside Medication Type")]
        public OutsideMedicationType? OutsideMedicationType { get; set; }

        [PropertyDescription(Label = "Medication Status")]
        public MedicationStatus? MedStatus { get; set; }

        [PropertyDescription(Label = "Refills Remaining")]
        public decimal? RefillsRemaining { get; set; }

        [PropertyDescription(Label = "Quantity Remaining")]
        public decimal? QuantityRemaining { get; set; }

    }

    [TypeScriptCodeGen]
    public class MedicationViewSearchArgs : ModelBase
    {
        /// <summary>
        /// This is a plain int, so a model whose PatientId is never set holds 0 rather than null.
        /// </summary>
        [PropertyDescription(typeof(SelveMex.Common.BLL.Patient.PatientBLL), nameof(SelveMex.Common.BLL.Patient.PatientBLL.PatientId))]
        public int PatientId { get; set; }

    }
}
