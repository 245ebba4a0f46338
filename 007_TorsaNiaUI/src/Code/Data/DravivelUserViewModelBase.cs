/*
 * Holds one user's profile for display and editing: an integer id, name parts, a display name,
 * user name, division, site, role and three flags. Each property stores into a private field and
 * calls the inherited OnPropertyChanged with the new value. It does this only after an equality
 * check shows the value actually changed, so assigning the same value twice makes a single call.
 * Non-nullable members start at their defaults, 0 for the id and false for the flags, and strings
 * start null. None carries a Required attribute, so DataAnnotations validation puts no constraint
 * on any of them.
 */
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace TorsaNia.UI.Code.Data
{
public  class DravivelUserViewModelBase : ModelBase
{
        /// <summary>
        /// The id is a plain int, so an instance that was never filled reads 0 rather than null.
        /// Through this property alone, an unset id cannot be told apart from a real id of 0.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dravivel User Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Dravivel User Id")]
        public virtual  int DravivelUserId 
        {
            get { return _dravivelUserId; }
            set
            { 
            // Example: on a fresh instance, assigning 0 returns here with no change call.
            // Assigning 42 stores 42 and calls OnPropertyChanged(42), and assigning 42 again
            // returns here.
            if(value == _dravivelUserId)
                return;
            _dravivelUserId = value;
            OnPropertyChanged(value); 
            }
        }
        private int _dravivelUserId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("First Name")]
        public virtual  string FirstName 
        {
            get { return _firstName; }
            set
            { 
            // Strings compare by content, so assigning "Ann" over an existing "Ann" is ignored.
            // Null versus "" is not equal and is treated as a change.
            if(value == _firstName)
                return;
            _firstName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _firstName;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Last Name")]
        public virtual  string LastName 
        {
            get { return _lastName; }
            set
            { 
            if(value == _lastName)
                return;
            _lastName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _lastName;
    
        /// <summary>
        /// DisplayName is stored on its own. No setter in this class builds it from FirstName and
        /// LastName, so changing a name part leaves DisplayName as it was.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Display Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Display Name")]
        public virtual  string DisplayName 
        {
            get { return _displayName; }
            set
            { 
            // Each string property repeats this check independently, so setting FirstName,
            // LastName and DisplayName in turn makes up to three separate change calls.
            if(value == _displayName)
                return;
            _displayName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _displayName;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Name", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("User Name")]
        public virtual  string UserName 
        {
            get { return _userName; }
            set
            { 
            if(value == _userName)
                return;
            _userName = value;
            OnPropertyChanged(value); 
            }
        }
        private string _userName;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Division")]
        public virtual  string Division 
        {
            get { return _division; }
            set
            { 
            if(value == _division)
                return;
            _division = value;
            OnPropertyChanged(value); 
            }
        }
        private string _division;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Site")]
        public virtual  string Site 
        {
            get { return _site; }
            set
            { 
            if(value == _site)
                return;
            _site = value;
            OnPropertyChanged(value); 
            }
        }
        private string _site;
    
        /// <summary>
        /// Role is free text. Nothing in this class ties it to IsProvider or IsAdministrator, so
        /// the string and the flags can disagree unless callers set them together.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Role")]
        public virtual  string Role 
        {
            get { return _role; }
            set
            { 
            if(value == _role)
                return;
            _role = value;
            OnPropertyChanged(value); 
            }
        }
        private string _role;
    
        /// <summary>
        /// All three flags start false. Assigning false to any of them on a new instance returns at
        /// the equality check and makes no call.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Active")]
        public virtual  bool Active 
        {
            get { return _active; }
            set
            { 
            if(value == _active)
                return;
            _active = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _active;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Provider", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Is Provider")]
        public virtual  bool IsProvider 
        {
            get { return _isProvider; }
            set
            { 
            // The flag setters do not read one another. Setting both IsProvider and
            // IsAdministrator to true stores each value and makes two separate change calls, one
            // per property.
            if(value == _isProvider)
                return;
            _isProvider = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _isProvider;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Administrator", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Is Administrator")]
        public virtual  bool IsAdministrator 
        {
            get { return _isAdministrator; }
            set
            { 
            if(value == _isAdministrator)
                return;
            _isAdministrator = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _isAdministrator;
}
}
