/*
 * Renders a drug utilization review as a stack of DurItemGroup sections, each expanded. The three
 * "not included in DUR" sections appear only when their lists are non-empty. Pregnancy,
 * Breastfeeding, Duplicate Therapy and Food appear only when the model's matching Show flag is
 * set. Allergy, Drug Interaction and Drug-Disease always appear. Every result section except the
 * not-screened ones gets its entries from a computed property that filters DurReview.Results by
 * ResultType. These properties are re-evaluated on each render, so the view always reflects the
 * current model.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication.Dur;

namespace TorsaNia.UI.Pages.Patient.Medication.Dur
{
    public class DurViewer : PhsComponentBase
    {
        /// <summary>
        /// Defaults to an empty model, but a parent can still pass null explicitly, in which case
        /// the render check below draws nothing.
        /// </summary>
        [Parameter]
        public DrugUtilizationReviewModel DurReview { get; set; } = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (DurReview is not null)
            {
                // With a null list the null-conditional Count yields null, and null > 0 is false,
                // so the section is skipped rather than throwing. The same holds for the next two
                // checks.
                if (DurReview.ProblemsNotScreened?.Count > 0)
                {
                    // Sequence numbers run 0–53 without reuse across all branches, so omitting a
                    // conditional section doesn't confuse Blazor's diffing; a new section needs
                    // numbers beyond 53.
                    builder.OpenComponent<DurItemGroup>(0);
                    builder.AddAttribute(1, "Title", "Diagnoses not included in DUR");
                    builder.AddAttribute(2, "Expanded", true);
                    builder.AddAttribute(3, "Results", DurReview.ProblemsNotScreened);
                    builder.CloseComponent();
                }
                if (DurReview.MedsNotScreened?.Count > 0)
                {
                    builder.OpenComponent<DurItemGroup>(4);
                    builder.AddAttribute(5, "Title", "Drugs not included in DUR");
                    builder.AddAttribute(6, "Expanded", true);
                    builder.AddAttribute(7, "Results", DurReview.MedsNotScreened);
                    builder.CloseComponent();
                }
                if (DurReview.AllergiesNotScreened?.Count > 0)
                {
                    builder.OpenComponent<DurItemGroup>(8);
                    builder.AddAttribute(9, "Title", "Allergies not included in DUR");
                    builder.AddAttribute(10, "Expanded", true);
                    builder.AddAttribute(11, "Results", DurReview.AllergiesNotScreened);
                    builder.CloseComponent();
                }
                // Flag-gated sections render even when the filtered list is empty, in which case
                // DurItemGroup receives NoneFoundText and NoneFoundIcon to show instead.
                if (DurReview.ShowPregnancy)
                {
                    builder.OpenComponent<DurItemGroup>(12);
                    builder.AddAttribute(13, "Title", "Pregnancy");
                    builder.AddAttribute(14, "Expanded", true);
                    builder.AddAttribute(15, "Results", Pregnancies);
                    builder.AddAttribute(16, "NoResultsText", DurReview.NoneFoundText);
                    builder.AddAttribute(17, "NoResultsIcon", DurReview.NoneFoundIcon);
                    builder.CloseComponent();
                }
                if (DurReview.ShowBreastFeeding)
                {
                    builder.OpenComponent<DurItemGroup>(18);
                    builder.AddAttribute(19, "Title", "Breastfeeding");
                    builder.AddAttribute(20, "Expanded", true);
                    builder.AddAttribute(21, "Results", BreastFeedings);
                    builder.AddAttribute(22, "NoResultsText", DurReview.NoneFoundText);
                    builder.AddAttribute(23, "NoResultsIcon", DurReview.NoneFoundIcon);
                    builder.CloseComponent();
                }

                /* Always show Allergy, Drug Interaction and Drug-Disease
                 * even when 'None Found'.
                 */
                builder.OpenComponent<DurItemGroup>(24);
                // Allergy uses the model's allergy-specific NoAllergyText and NoAllergyIcon,
                // unlike the other sections, which share NoneFoundText and NoneFoundIcon.
                builder.AddAttribute(25, "Title", "Allergy");
                builder.AddAttribute(26, "Expanded", true);
                builder.AddAttribute(27, "Results", Allergies);
                builder.AddAttribute(28, "NoResultsText", DurReview.NoAllergyText);
                builder.AddAttribute(29, "NoResultsIcon", DurReview.NoAllergyIcon);
                builder.CloseComponent();

                builder.OpenComponent<DurItemGroup>(30);
                builder.AddAttribute(31, "Title", "Drug Interaction");
                builder.AddAttribute(32, "Expanded", true);
                // For example, if Results holds two Interaction entries and one Food entry, this
                // section gets the two interaction entries. Food appears only if ShowFood is true.
                builder.AddAttribute(33, "Results", DrugInteractions);
                builder.AddAttribute(34, "NoResultsText", DurReview.NoneFoundText);
                builder.AddAttribute(35, "NoResultsIcon", DurReview.NoneFoundIcon);
                builder.CloseComponent();

                builder.OpenComponent<DurItemGroup>(36);
                builder.AddAttribute(37, "Title", "Drug-Disease");
                builder.AddAttribute(38, "Expanded", true);
                builder.AddAttribute(39, "Results", DrugDiseases);
                builder.AddAttribute(40, "NoResultsText", DurReview.NoneFoundText);
                builder.AddAttribute(41, "NoResultsIcon", DurReview.NoneFoundIcon);
                builder.CloseComponent();

                // Duplicate Therapy and Food are placed after the three always-shown sections, so
                // the on-screen order is fixed by the order of these blocks, not by the order of
                // the results.
                if (DurReview.ShowDuplicateTherapy)
                {
                    builder.OpenComponent<DurItemGroup>(42);
                    builder.AddAttribute(43, "Title", "Duplicate Therapy");
                    builder.AddAttribute(44, "Expanded", true);
                    builder.AddAttribute(45, "Results", DuplicateTherapies);
                    builder.AddAttribute(46, "NoResultsText", DurReview.NoneFoundText);
                    builder.AddAttribute(47, "NoResultsIcon", DurReview.NoneFoundIcon);
                    builder.CloseComponent();
                }
                if (DurReview.ShowFood)
                {
                    builder.OpenComponent<DurItemGroup>(48);
                    builder.AddAttribute(49, "Title", "Food");
                    builder.AddAttribute(50, "Expanded", true);
                    builder.AddAttribute(51, "Results", Foods);
                    builder.AddAttribute(52, "NoResultsText", DurReview.NoneFoundText);
                    builder.AddAttribute(53, "NoResultsIcon", DurReview.NoneFoundIcon);
                    builder.CloseComponent();
                }
            }
        }

        /// <summary>
        /// Each property enumerates Results with no null check, so a model that reaches rendering
        /// must carry a non-null Results. A new list is built on every access, and each render
        /// reads each property at most once.
        /// </summary>
        private IList<DURResultModel> Allergies => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.Allergy).ToList();

        private IList<DURResultModel> DrugInteractions => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.Interaction).ToList(); 

        private IList<DURResultModel> DrugDiseases => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.DrugDisease).ToList();

        private IList<DURResultModel> DuplicateTherapies => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.DuplicateTherapy).ToList();

        private IList<DURResultModel> Foods => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.Food).ToList();

        private IList<DURResultModel> Pregnancies => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.Pregnancy).ToList();

        /// <summary>
        /// Entries of type Lacating make up the Breastfeeding section; a result whose type matches
        /// none of these properties is never shown.
        /// </summary>
        private IList<DURResultModel> BreastFeedings => DurReview.Results.Where(r => r.ResultType == DrugUtilizationResultType.Lacating).ToList();
    }
}
