/*
 * Carries a list of ImmDisease items and one ImmExemptionModel. Replacing the list calls
 * OnPropertyChanged, while ExemptionModel is a plain auto-property whose assignments notify
 * nothing.
 */
using TorsaNia.UI.Code.Data.Immunization;

namespace TorsaNia.UI.Code.Data
{
    public class AddImmExemptionsModelBase : ModelBase     
    {
        private List<ImmDisease> _exemptionTypes = new List<ImmDisease>(); 

        /// <summary>
        /// Required fails only for null. The field starts as an empty list, so validation passes
        /// even when no diseases are chosen.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diseases", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Diseases")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Diseases is required")]
        public virtual List<ImmDisease> ExemptionTypes
        {
            get
            {
                return this._exemptionTypes;
            }
            set
            {
                // This compares references. A different list with the same items still notifies,
                // while Add or Remove on the held list never goes through this setter.
                if (value == this._exemptionTypes)
                {
                    return;
                }

                this._exemptionTypes = value;
                this.OnPropertyChanged(value, "ExemptionTypes");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exemption Model", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Exemption Model")]
        public virtual ImmExemptionModel ExemptionModel { get; set; }
    }
}
