/*
 * Holds three text values for an about view: user name, role and API version, each in a private
 * field behind a virtual property. Every setter returns early when the incoming string equals the
 * stored one, so OnPropertyChanged from ModelBase runs only on a real change. None of the
 * properties carries a validation attribute, so any string, null included, is accepted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class AboutModelBase : ModelBase
    {
        #region Properties

        private string _userName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("User Name")]
        public virtual string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // String == compares contents, so assigning "Admin" when the field already holds
                // an equal "Admin" built elsewhere raises nothing. Null to null is also a no-op,
                // while null to "" counts as a change.
                if(value == _userName)
                    return;
                _userName = value;
                OnPropertyChanged(value);
            }
        }

        private string _role;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Role")]
        public virtual string Role
        {
            get
            {
                return _role;
            }
            set
            {
                if(value == _role)
                    return;
                _role = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Kept as a plain string, so no version parsing or format check happens on assignment.
        /// </summary>
        private string _aPIVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "API Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("API Version")]
        public virtual string APIVersion
        {
            get
            {
                return _aPIVersion;
            }
            set
            {
                if(value == _aPIVersion)
                    return;
                _aPIVersion = value;
                OnPropertyChanged(value);
            }
        }

        #endregion

    }

}
