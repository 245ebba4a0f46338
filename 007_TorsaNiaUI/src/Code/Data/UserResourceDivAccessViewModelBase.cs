/*
 * Describes one schedulable user or resource within a division. It holds site and division names,
 * three integer ids, a free-time figure, the next available appointment time, two type indicators,
 * a display name and a counseling flag. Every property uses the same setter, which returns early
 * on an equal value and otherwise stores it and calls OnPropertyChanged with the value. None is
 * marked required, and no setter checks ranges or consistency between fields, so values stay
 * exactly as the caller supplies them.
 */
using System;
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace TorsaNia.UI.Code.Data
{
public  class UserResourceDivAccessViewModelBase : ModelBase
{
        /// <summary>
        /// SiteName and DivisionName are plain text held alongside DivisionId. The setters never
        /// look names up from ids, so changing DivisionId leaves DivisionName as it was.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "Site Name", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Site")]
        public virtual  string SiteName 
        {
            get { return _siteName; }
            set
            { 
            if(value == _siteName)
                return;
            _siteName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _siteName;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "Division Name", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Division")]
        public virtual  string DivisionName 
        {
            get { return _divisionName; }
            set
            { 
            if(value == _divisionName)
                return;
            _divisionName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _divisionName;
    
        /// <summary>
        /// The member is named UserAccountId while its label and hint name a division account id.
        /// Code that binds or serializes by member name has to use UserAccountId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Accoutn Id", Description = "", Hint = "Division Account Id", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Division Accoutn Id")]
        public virtual  int UserAccountId 
        {
            get { return _userAccountId; }
            set
            { 
            if(value == _userAccountId)
                return;
            _userAccountId = value;
            OnPropertyChanged(value); 
            }
        }
        private int _userAccountId;
    
        /// <summary>
        /// DivisionAccessId, DivisionId and UserAccountId are non-nullable ints that start at 0.
        /// Within this class, 0 is the only sign that an id was never set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Access Id", Description = "", Hint = "Division Access Id", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Division Access Id")]
        public virtual  int DivisionAccessId 
        {
            get { return _divisionAccessId; }
            set
            { 
            if(value == _divisionAccessId)
                return;
            _divisionAccessId = value;
            OnPropertyChanged(value); 
            }
        }
        private int _divisionAccessId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "", Hint = "Division Id", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Division Id")]
        public virtual  int DivisionId 
        {
            get { return _divisionId; }
            set
            { 
            if(value == _divisionId)
                return;
            _divisionId = value;
            OnPropertyChanged(value); 
            }
        }
        private int _divisionId;
    
        /// <summary>
        /// The label is "%", but the setter accepts any int. For example, 150 or -5 is stored and
        /// reported exactly as 40 would be.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "%", Description = "", Hint = "Free time for user or resource.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("%")]
        public virtual  int FreeTime 
        {
            get { return _freeTime; }
            set
            { 
            if(value == _freeTime)
                return;
            _freeTime = value;
            OnPropertyChanged(value); 
            }
        }
        private int _freeTime;
    
        /// <summary>
        /// Null to null returns early. Two DateTime values with equal ticks but a different Kind
        /// also count as equal. Example: the field holds 9:00 Local and 9:00 with Kind Utc and the
        /// same ticks is assigned; the setter returns and the field keeps Local.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Time", Description = "", Hint = "Next available appointment time for the date.", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Time")]
        public virtual  System.Nullable<System.DateTime> NextAvailApptTime 
        {
            get { return _nextAvailApptTime; }
            set
            { 
            if(value == _nextAvailApptTime)
                return;
            _nextAvailApptTime = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<System.DateTime> _nextAvailApptTime;
    
        /// <summary>
        /// IsUser and Type are stored separately. Nothing here keeps Type "U" matched to IsUser
        /// true or "R" to false, and setting one never updates the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "IsUser", Description = "", Hint = "Is User", ParentTable = "" )]
        [System.ComponentModel.DisplayName("IsUser")]
        public virtual  bool IsUser 
        {
            get { return _isUser; }
            set
            { 
            if(value == _isUser)
                return;
            _isUser = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _isUser;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "Scheduleable Type (U = User, R = Resource)", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Type")]
        public virtual  string Type 
        {
            get { return _type; }
            set
            { 
            if(value == _type)
                return;
            _type = value;
            OnPropertyChanged(value); 
            }
        }
        private string _type;
    
        /// <summary>
        /// This DisplayName is shown under the label "Name", unlike the DravivelUser model, where
        /// the same property is labelled "Display Name".
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "User or Resource Name", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Name")]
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
    
        /// <summary>
        /// Counseling starts false and is independent of the division fields; its setter never
        /// reads DivisionId or DivisionName.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Counseling", Description = "", Hint = "Counseling Division", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Counseling")]
        public virtual  bool Counseling 
        {
            get { return _counseling; }
            set
            { 
            if(value == _counseling)
                return;
            _counseling = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _counseling;
}
}
