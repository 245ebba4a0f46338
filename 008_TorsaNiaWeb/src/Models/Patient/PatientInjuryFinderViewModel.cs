/*
 * Holds one row of the injury finder, filled from a PatientInjuryFinderView by Mapper.MapAll in
 * the ToModel direction. This class has no mapping back toward an entity, and no method here
 * composes, converts or checks a value.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System;

    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>A row of the injury finder: an injury event of a patient, with one of its injuries.</summary>
    [TypeScriptCodeGen]
    public class PatientInjuryFinderViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property null, since each one is a nullable value or a string.
        /// </summary>
        public PatientInjuryFinderViewModel()
        {
        }

        public PatientInjuryFinderViewModel(PatientInjuryFinderView view)
        {
            // Values arrive as the view holds them, so names, ages and flags are not reworked in
            // this class.
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        /// <summary>
        /// Each row carries both the event id and the injury id, while the finder's search keys its
        /// rows on PATIENT_INJURY_EVENT_ID.
        /// </summary>
        [PropertyDescription(Label = "Patient Injury Event Id")]
        public int? PatientInjuryEventId { get; set; }

        [PropertyDescription(Label = "Patient Injury Id")]
        public int? PatientInjuryId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Sport Id")]
        public int? SportId { get; set; }

        [PropertyDescription(Label = "Patient Sport Id")]
        public int? PatientSportId { get; set; }

        [PropertyDescription(Label = "Sport Name")]
        public string SportName { get; set; }

        [PropertyDescription(Label = "Game Status")]
        public string GameStatus { get; set; }

        [PropertyDescription(Label = "Practice Status")]
        public string PracticeStatus { get; set; }

        [PropertyDescription(Label = "Athlete Last Name")]
        public string AthleteLastName { get; set; }

        [PropertyDescription(Label = "Athlete First Name")]
        public string AthleteFirstName { get; set; }

        /// <summary>
        /// The display name is carried beside the first and last name rather than built from them
        /// here, and the same holds for TrainerDisplayName and the trainer's two name parts.
        /// </summary>
        [PropertyDescription(Label = "Athlete Display Name")]
        public string AthleteDisplayName { get; set; }

        [PropertyDescription(Label = "Event Type Text")]
        public string EventTypeText { get; set; }

        [PropertyDescription(Label = "Injury Date")]
        public DateTime? InjuryDate { get; set; }

        [PropertyDescription(Label = "Trainer First Name")]
        public string TrainerFirstName { get; set; }

        [PropertyDescription(Label = "Trainer Last Name")]
        public string TrainerLastName { get; set; }

        [PropertyDescription(Label = "Trainer Display Name")]
        public string TrainerDisplayName { get; set; }

        [PropertyDescription(Label = "Return Date")]
        public DateTime? ReturnDate { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Concussion")]
        public string Concussion { get; set; }

        [PropertyDescription(Label = "Closed Date")]
        public DateTime? ClosedDate { get; set; }

        [PropertyDescription(Label = "Injury Name")]
        public string InjuryName { get; set; }

        [PropertyDescription(Label = "Injury Action Name")]
        public string InjuryActionName { get; set; }

        /// <summary>
        /// HasNote is a string here, not a bool as on PatientProcedureViewModel, so clients get
        /// whatever text the view holds for it.
        /// </summary>
        [PropertyDescription(Label = "Has Note")]
        public string HasNote { get; set; }

        [PropertyDescription(Label = "Body Part")]
        public string BodyPart { get; set; }

        [PropertyDescription(Label = "Body Area")]
        public string BodyArea { get; set; }

        [PropertyDescription(Label = "Injury Info")]
        public string InjuryInfo { get; set; }

        [PropertyDescription(Label = "Injury Side")]
        public string InjurySide { get; set; }

        [PropertyDescription(Label = "Injury Site")]
        public string InjurySite { get; set; }

        /// <summary>
        /// InjuryAge is taken from the view as a whole number and is not worked out from InjuryDate
        /// in this class.
        /// </summary>
        [PropertyDescription(Label = "Injury Age")]
        public int? InjuryAge { get; set; }

        /// <summary>
        /// Preventive is an int? on the row, while the finder's search takes PreventiveInjury as a
        /// bool?, so the row and the filter do not share a type.
        /// </summary>
        [PropertyDescription(Label = "Preventive")]
        public int? Preventive { get; set; }

        [PropertyDescription(Label = "Event Options Info")]
        public string EventOptionsInfo { get; set; }

        [PropertyDescription(Label = "Injury Options Info")]
        public string InjuryOptionsInfo { get; set; }
    }
}
