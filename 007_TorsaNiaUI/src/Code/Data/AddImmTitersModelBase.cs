/*
 * Pairs a list of ImmDisease items with one ImmTiterModel. Only TiterTypes raises
 * OnPropertyChanged, and only when a different list instance is assigned.
 */
using TorsaNia.UI.Code.Data.Immunization;

namespace TorsaNia.UI.Code.Data
{
    public class AddImmTitersModelBase : ModelBase     
    {

        /// <summary>
        /// Starts as an empty list, which the Required check on TiterTypes accepts because that
        /// check rejects only null.
        /// </summary>
        private List<ImmDisease> _titerTypes = new List<ImmDisease>(); 

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diseases", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Diseases")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Diseases is required")]
        public virtual List<ImmDisease> TiterTypes
        {
            get
            {
                return this._titerTypes;
            }
            set
            {
                // Compares references, so assigning the same list object returns, while in-place
                // edits of that list never reach this setter.
                if (value == this._titerTypes)
                {
                    return;
                }

                this._titerTypes = value;
                this.OnPropertyChanged(value, "TiterTypes");
            }
        }


        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Titer Model", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Titer Model")]
        public virtual ImmTiterModel TiterModel { get; set; }
    }
}
