/*
 * Two independent, implicitly numbered enums for drug-check results: one grades severity by
 * category, the other names the category. Values do not line up across them: Allergy is 0 in the
 * first and 2 in the second, and Food is 1 and 6. Match them by name, not by number.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DrugUtilizationResultSeverity
{
    /// <summary>
    /// Each Description here repeats its member name exactly, so the label shown is the name
    /// itself.
    /// </summary>
    [Description("Allergy")] Allergy,
    [Description("Food")] Food,
    [Description("DuplicateTherapy")] DuplicateTherapy,
    [Description("DrugDrugCritical")] DrugDrugCritical,
    [Description("DrugDrugWarning")] DrugDrugWarning,
    [Description("BreastfeedingCritical")] BreastfeedingCritical,
    [Description("BreastfeedingWarning")] BreastfeedingWarning,
    [Description("BreastfeedingInfo")] BreastfeedingInfo,
    [Description("PregnancyCrticial")] PregnancyCrticial,
    [Description("PregnancyWarning")] PregnancyWarning,
    [Description("PregnancyInfo")] PregnancyInfo,
    [Description("DrugDiseaseCritical")] DrugDiseaseCritical,
    [Description("DrugDiseaseWarning")] DrugDiseaseWarning
}

public enum DrugUtilizationResultType
{
    [Description("Pregnancy")] Pregnancy,
    [Description("Breast Feeding")] Lacating,
    [Description("Allergy")] Allergy,
    [Description("Drug Interaction")] Interaction,
    [Description("Drug-Disease")] DrugDisease,
    [Description("Duplicate Therapy")] DuplicateTherapy,
    [Description("Food")] Food
}
