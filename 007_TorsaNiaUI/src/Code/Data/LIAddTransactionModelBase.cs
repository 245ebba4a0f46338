/*
 * Holds the three inputs for adding a transaction to a lot: a lot id, a quantity and a
 * description. Each value sits in a private field behind a virtual property. Each setter returns
 * early when the new value equals the stored one, so OnPropertyChanged runs only on a real change.
 * The Required and MaxLength attributes let DataAnnotations validation reject a null id, a null
 * quantity, and a description that is null, empty, whitespace-only or longer than 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace TorsaNia.UI.Code.Data
{
    public class LIAddTransactionModelBase : ModelBase
    {
        private int? _lILotId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LILotId", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("LILotId")]
        [Required(ErrorMessage = "LILotId is required")]
        public virtual int? LILotId
        {
            get    { return this._lILotId; }
            set
            {
                // Nullable comparison treats null == null as true, so clearing an id that is
                // already null raises no notification.
                if (value == this._lILotId)
                    return;

                this._lILotId = value;
                OnPropertyChanged(value);
            }
        }

        private decimal? _quantity;
        /// <summary>
        /// Only presence is checked, and there is no range attribute, so a quantity of 0 or -3
        /// passes validation here.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Quantity")]
        [Required(ErrorMessage = "Quantity is required")]
        public virtual decimal? Quantity
        {
            get    { return this._quantity; }
            set
            {
                // Decimal equality ignores scale: 5.0m == 5.00m, so assigning 5.00 over 5.0 is
                // skipped and the stored value keeps its old scale.
                if (value == this._quantity)
                    return;

                this._quantity = value;
                OnPropertyChanged(value);
            }
        }

        private string _description;
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(100, ErrorMessage = "Description exceeds maximum length of 100")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get    { return this._description; }
            set
            {
                if (value == this._description)
                    return;

                this._description = value;
                OnPropertyChanged(value);
            }
        }
    }
}
