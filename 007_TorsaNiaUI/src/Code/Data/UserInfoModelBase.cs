/*
 * Pairs a user's integer id with a display name. Each setter ignores an assignment equal to the
 * current value and otherwise stores it and calls OnPropertyChanged with the new value.
 */
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace TorsaNia.UI.Code.Data
{
public  class UserInfoModelBase : ModelBase
{
        /// <summary>
        /// The id is a non-nullable int defaulting to 0. Setting 0 on a new instance stores nothing
        /// and raises nothing, and an unset id reads the same as a real 0.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Dravivel User Id")]
        public virtual  int DravivelUserId 
        {
            get { return _dravivelUserId; }
            set
            { 
            if(value == _dravivelUserId)
                return;
            _dravivelUserId = value;
            OnPropertyChanged(value); 
            }
        }
        private int _dravivelUserId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Display Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Display Name")]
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
}
}
