/*
 * Carries one setting, a help URL string, and its setter stores the value and calls
 * OnPropertyChanged only when the new string differs from the current one.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class ConfigOptionsModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// No URL format check is made; any string or null is stored as given.
        /// </summary>
        private string _helpUrl;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Help Url", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Help Url")]
        public virtual string HelpUrl
        {
            get
            {
                return _helpUrl;
            }
            set
            {
                if(value == _helpUrl)
                    return;
                _helpUrl = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
