/*
 * Carries a kit item id and an optional free-text reason for a discontinue request. Only the id is
 * required, and each setter returns on an equal value, otherwise storing it and calling
 * OnPropertyChanged with the property name.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    public class KitItemDiscontinueModelBase : ModelBase
    {
        /// <summary>
        /// Null until assigned, so the Required rule fails until an id is set.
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
        private string? _reason;

        /// <summary>
        /// Reason has no validation attribute, so null, empty and text of any length all pass.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Reason")]
        public virtual string? Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                // Strings compare by content, so assigning the same text again returns without
                // notifying.
                if (value == _reason)
                {
                    return;
                }
                _reason = value;
                OnPropertyChanged(value, nameof(Reason));
            }
        }
    }
    #endregion Classes
}
