/*
 * Carries a request about one message: its id and a recall flag. The id is a required nullable
 * int, so validation fails until it is set. The flag is a plain bool that starts false. Both
 * setters notify through OnPropertyChanged only on a change.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class RecallModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Shown under the label Conversation Id. [Required] fails only on null, so 0 passes.
        /// </summary>
        private int? _msgMessageId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Conversation Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Conversation Id")]
        [Required(ErrorMessage = "Conversation Id is required")]
        public virtual int? MsgMessageId
        {
            get
            {
                return _msgMessageId;
            }
            set
            {
                if(value == _msgMessageId)
                    return;
                _msgMessageId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Not nullable, so it cannot be left unanswered; false is both the default and a valid
        /// value.
        /// </summary>
        private bool _recall;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Recall", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Recall")]
        public virtual bool Recall
        {
            get
            {
                return _recall;
            }
            set
            {
                if(value == _recall)
                    return;
                _recall = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
