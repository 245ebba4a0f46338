/*
 * Turns the injury finder's web filters into a PatientInjuryFinderViewSearchArgs through ToArgs.
 * Each filter is copied across, and a paging arg is added only when PagingRequested is true,
 * otherwise Paging stays null. Rows are keyed on PATIENT_INJURY_EVENT_ID.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System.Collections.Generic;

    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Models;

    /// <summary>The search of the injury finder, a page at a time when a page is asked for.</summary>
    [TypeScriptCodeGen]
    public class PatientInjuryFinderViewSearchArgsModel : PagedSearchArgsBase
    {
        public override string UniqueField => "PATIENT_INJURY_EVENT_ID";

        /// <summary>
        /// Descending, so when no other order is given, a later injury date sorts ahead of an
        /// earlier one.
        /// </summary>
        protected override SortFields DefaultSortOrder =>
            new SortFields(new SortField("INJURY_DATE") { SortDirection = SortDirection.Descending });

        [PropertyDescription(Label = "Sport Ids")]
        public List<int> SportIds { get; set; } = new List<int>();

        [PropertyDescription(Label = "Active In Sport")]
        public bool? ActiveInSport { get; set; }

        [PropertyDescription(Label = "Injury Closed")]
        public bool? InjuryClosed { get; set; }

        [PropertyDescription(Label = "Athletic Trainer Id")]
        public int? AthleticTrainerId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Patient Injury Event Id")]
        public int? PatientInjuryEventId { get; set; }

        [PropertyDescription(Label = "Patient Injury Id")]
        public int? PatientInjuryId { get; set; }

        [PropertyDescription(Label = "Must Have Patient Injury")]
        public bool? MustHavePatientInjury { get; set; }

        [PropertyDescription(Label = "Preventive Injury")]
        public bool? PreventiveInjury { get; set; }

        public PatientInjuryFinderViewSearchArgs ToArgs()
        {
            // Every filter passes through as it is, nulls included. Only SportIds is replaced when
            // null, so the args always hold a list.
            return new PatientInjuryFinderViewSearchArgs
            {
                SportIds = SportIds ?? new List<int>(),
                ActiveInSport = ActiveInSport,
                InjuryClosed = InjuryClosed,
                AthleticTrainerId = AthleticTrainerId,
                PatientId = PatientId,
                PatientInjuryEventId = PatientInjuryEventId,
                PatientInjuryId = PatientInjuryId,
                MustHavePatientInjury = MustHavePatientInjury,
                PreventiveInjury = PreventiveInjury,
                Paging = PagingRequested ? GetPagingArg() : null,
            };
        }
    }
}
