/*
 * Names the seven immunization list types, and each Description gives the display text, such as
 * Exemptions for Exemption.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Immunization;

/// <summary>
/// Values run 0 to 6 in declared order, so inserting a member shifts every value after it.
/// </summary>
public enum ImmListType
{
    [Description("Vaccinations")]
    Vaccine,
    
    [Description("Titers")]
    Titer,
    
    [Description("Disease Incidences")]
    DiseaseIncidence,
    
    [Description("Exemptions")]
    Exemption,
    
    [Description("Exposures")]
    Exposure,
    
    [Description("Tuberculosis Information")]
    TBInfo,
    
    [Description("Additional Demographics")]
    AddDemos
}
