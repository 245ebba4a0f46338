/*
 * Publishes one fixed list of the chart part ids that relate to diagnoses and codes. The static
 * constructor fills it once, on the first access to the class.
 */
using SelveMex.Common.BLL.Encounter.Charting;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter.Charting
{
    public static class WellKnownParts
    {
        static WellKnownParts()
        {
            // The list holds ten ids, so a lookup against it costs a linear scan. A part that is
            // left out here is not treated as diagnosis or code related by callers that check this
            // list.
            DiagAndCodeRelatedParts = new List<string>
            {
                ChartElementIds.DiagnosisPartID,
                ChartElementIds.DSMIVDiagnosisPartID,
                ChartElementIds.ProceduresPartID,
                ChartElementIds.LabsPartID,
                ChartElementIds.RadOrdersPartID,
                ChartElementIds.ImmunizationsPartID,
                ChartElementIds.HealthResourcePartID,
                ChartElementIds.MedicationsPartID,
                ChartElementIds.ProblemReviewPartID,
                ChartElementIds.PPDPartID,
            };
        }


        /// <summary>
        /// Only the static constructor assigns this, because the setter is private. Callers see it
        /// through IReadOnlyList, which has no Add or Remove.
        /// </summary>
        public static IReadOnlyList<string> DiagAndCodeRelatedParts { get; private set; }
    }
}
