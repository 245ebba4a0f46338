/*
 * Pairs the selected medications tab with two separate MedicationsTabState instances, one for
 * active and one for inactive medications.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class MedicationsState
    {
        // Properties

        public MedicationsTabs ActiveTab { get; set; }

        public MedicationsTabState ActiveMeds { get; set; } = new();

        public MedicationsTabState InActiveMeds { get; set; } = new();
    }
}
