/*
 * Names the two medication list tabs, active and inactive.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public enum MedicationsTabs
    {
        Active,
        Inactive
    }
}
