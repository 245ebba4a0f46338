/*
 * Lists the kinds of clinical code a lookup can search, with display labels held in Description
 * attributes.
 */
using System.Linq;
using System.Web;
using System.ComponentModel;

namespace TorsaNia.Web.Models.Lookup
{
    public enum ClinicalCodeSearchType
    {
        [Description("Procedure")]
        Procedure = 0,

        [Description("Immunization")]
        Immunization,

        [Description("Laboratory")]
        Laboratory,

        [Description("Radiology")]
        Radiology,

        /// <summary>
        /// The label differs from the member name; this member's value is 4.
        /// </summary>
        [Description("Health Resource")]
        PatientHealth,
    }
}
