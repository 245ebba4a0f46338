/*
 * Describes one entry that is either a single user or a group. It holds a display name, an IsGroup
 * flag and a list of UserInfoModel members. DisplayName and IsGroup report changes through
 * OnPropertyChanged after an equality check. Users is an auto-property that starts empty and never
 * reports.
 */
using System.Collections.Generic;
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using TorsaNia.UI.Code.Data.Tasks;


namespace TorsaNia.UI.Code.Data
{
public  class UserGroupModelBase : ModelBase
{
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dispaly Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Dispaly Name")]
        public virtual  string DisplayName 
        {
            get { return _displayName; }
            set
            { 
            if(value == _displayName)
                return;
            _displayName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _displayName;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Group", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Is Group")]
        public virtual  bool IsGroup 
        {
            get { return _isGroup; }
            set
            { 
            // IsGroup starts false. Nothing here requires Users to be empty when IsGroup is false
            // or non-empty when it is true; the flag and the list are set independently.
            if(value == _isGroup)
                return;
            _isGroup = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _isGroup;
    
        /// <summary>
        /// Assigning a new list or editing this one calls nothing, unlike the two properties above,
        /// and the list is never null unless a caller sets it so.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Users", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Users")]
        public virtual  List<UserInfoModel> Users { get; set;} = new List<UserInfoModel>();
}
}
