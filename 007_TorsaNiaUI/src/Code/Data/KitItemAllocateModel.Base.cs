/*
 * Carries the single kit item id for an allocate request as a required nullable int; its setter
 * ignores an equal value and otherwise stores the value and calls OnPropertyChanged with the
 * property name.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    public class KitItemAllocateModelBase : ModelBase
    {
        /// <summary>
        /// Null on a fresh instance, so the Required rule fails until an id is assigned; 0 passes.
        /// </summary>
        private int? _kitItemId;

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "KitItemId", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("KitItemId")]
        [Required(ErrorMessage = "KitItemId is required")]
        public virtual int? KitItemId
        {
            get
            {
                return _kitItemId;
            }
            set
            {
                if (value == _kitItemId)
                {
                    return;
                }
                _kitItemId = value;
                OnPropertyChanged((object)value, nameof(KitItemId));
            }
        }
    }
    #endregion Classes
}
