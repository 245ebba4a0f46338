/*
 * Names the two allergy list tabs, active and inactive.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public enum AllergyListTabs
    {
        Active,
        Inactive
    }
}
