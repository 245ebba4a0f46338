/*
 * Holds search criteria for users and groups: a name string and a list of user ids. Both setters
 * store the value and call OnPropertyChanged only when it differs from the current one.
 */
using System.Collections.Generic;
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;


namespace TorsaNia.UI.Code.Data
{
public  class UserGroupSearchArgsModelBase : ModelBase
{
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Name")]
        public virtual  string Name 
        {
            get { return _name; }
            set
            { 
            if(value == _name)
                return;
            _name = value;
            OnPropertyChanged(value); 
            }
        }
        private string _name;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Ids", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("User Ids")]
        public virtual  List<int> UserIds 
        {
            get { return _userIds; }
            set
            { 
            // For the list this is a reference check. Adding ids to the existing list triggers no
            // call, while assigning any other list instance, even one with equal contents, does.
            if(value == _userIds)
                return;
            _userIds = value;
            OnPropertyChanged(value); 
            }
        }
        /// <summary>
        /// The field starts as an empty list, so an untouched search carries zero ids rather than
        /// null.
        /// </summary>
        private List<int> _userIds = new List<int>();
}
}
