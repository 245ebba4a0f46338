/*
 * Holds the name under which the patient id value cascades.
 */
namespace TorsaNia.UI.Code.Util
{
    public static class CascadingValueNames
    {
        public const string PatientId = "PatientId";
    }
}
