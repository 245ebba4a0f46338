/*
 * Carries a request to switch one lab result's publish state: the result id, the desired Publish
 * flag, an optional reason text and a row-version string. LabResultId and RowVersion carry
 * [Required], so DataAnnotations validation flags a RowVersion that is null, empty or only
 * whitespace. LabResultId is a non-nullable int and never holds null, so 0 satisfies that
 * attribute. Each setter ignores a value equal to the current one and otherwise stores it and
 * calls OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Model for LabResultTogglePublishModel
    /// </summary>
    public class LabResultTogglePublishModelBase : ModelBase
    {
        /// <summary>
        /// Field for holding LabResultId
        /// </summary>
        private int _labResultId;
    
        /// <summary>
        /// Field for holding Publish
        /// </summary>
        private bool _publish;
    
        /// <summary>
        /// Field for holding DoNotPublishReason
        /// </summary>
        private string _doNotPublishReason;
    
        /// <summary>
        /// Field for holding RowVersion
        /// </summary>
        private string _rowVersion;
        /// <summary>
        /// Gets or sets the LabResultId
        /// </summary>			
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Lab Result Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Lab Result Id")]
        [Required(ErrorMessage = "Lab Result Id is required")]
        public virtual int LabResultId
        {
            get
            {
                return _labResultId;
            }
            set
            {
                // Plain int equality; the field holds 0 until set, so assigning 0 to a new
                // instance raises nothing.
                if (value == _labResultId)
                {
                    return;
                }
                _labResultId = value;
                OnPropertyChanged(value, nameof(LabResultId));
            }
        }
    
        /// <summary>
        /// Gets or sets the Publish
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Publish", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Publish")]
        public virtual bool Publish
        {
            get
            {
                return _publish;
            }
            set
            {
                // Publish starts false, so setting false on a new instance is skipped; only a
                // switch to true, and back again, notifies.
                if (value == _publish)
                {
                    return;
                }
                _publish = value;
                OnPropertyChanged(value, nameof(Publish));
            }
        }
    
        /// <summary>
        /// Gets or sets the DoNotPublishReason
        /// </summary>			
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Do Not Publish Reason", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Do Not Publish Reason")]
        public virtual string DoNotPublishReason
        {
            get
            {
                return _doNotPublishReason;
            }
            set
            {
                // The reason is stored whatever Publish holds; nothing here clears it when Publish
                // turns true or demands it when Publish is false.
                if (value == _doNotPublishReason)
                {
                    return;
                }
                _doNotPublishReason = value;
                OnPropertyChanged(value, nameof(DoNotPublishReason));
            }
        }
    
        /// <summary>
        /// Gets or sets the RowVersion
        /// </summary>			
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("RowVersion")]
        [Required(ErrorMessage = "RowVersion is required")]
        public virtual string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Compared ordinally as text; the string is carried as given, with no decoding or
                // format check in this class.
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }
    }
}
