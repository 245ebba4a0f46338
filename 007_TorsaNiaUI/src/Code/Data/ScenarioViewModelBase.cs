/*
 * Holds a scenario row for binding: id, name, category, description, creating user and three
 * nullable flags. Unlike the entity models it derives from ModelBase and has no DataAnnotations
 * validation attributes, no UniqueNumber mapping and no entity names. Each setter returns when the
 * value is unchanged; otherwise it stores the value and calls OnPropertyChanged with the value and
 * the property name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// ModelBase for ScenarioView Entity
    ///</summary>
    public class ScenarioViewModelBase : ModelBase
    {
        #region Properties


        
        /// <summary>
        /// A nullable id with no UniqueNumber override to route through, so this class itself does
        /// not treat it as a record key.
        /// </summary>
        private int? _scenarioId;
        /// <summary>
        /// ScenarioId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scenario Id", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Scenario Id")]
        public virtual int? ScenarioId
        {
            get
            {
                return _scenarioId;
            }
            set
            {
                // Two nulls compare equal here, so clearing an id that is already empty raises no
                // notice.
                if (value == _scenarioId)
                    return;

                _scenarioId = value;
                OnPropertyChanged(value, "ScenarioId");
            }
        }

        
        /// <summary>
        /// With no Required or MaxLength attribute, DataAnnotations validation accepts a null,
        /// empty or long name.
        /// </summary>
        private string _name;
        /// <summary>
        /// Name
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String == compares text, so an equal name in a new string instance does not
                // raise a notice.
                if (value == _name)
                    return;

                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        
        /// <summary>
        /// Category is a plain string with no check against any list of allowed values here.
        /// </summary>
        private string _category;
        /// <summary>
        /// Category
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Category", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Category")]
        public virtual string Category
        {
            get
            {
                return _category;
            }
            set
            {
                if (value == _category)
                    return;

                _category = value;
                OnPropertyChanged(value, "Category");
            }
        }

        
        /// <summary>
        /// Like Name and Category, unvalidated and optional.
        /// </summary>
        private string _description;
        /// <summary>
        /// Description
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Description")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value == _description)
                    return;

                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        
        /// <summary>
        /// Only the creating user is held here; there is no create date and no update or delete
        /// fields, unlike the entity models above.
        /// </summary>
        private string _createUser;
        /// <summary>
        /// CreateUser
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Create User")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                    return;

                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        
        /// <summary>
        /// Each of the three flags is a bool?, so it can be null as well as true or false.
        /// </summary>
        private bool? _isDivisional;
        /// <summary>
        /// IsDivisional
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Divisional", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Divisional")]
        public virtual bool? IsDivisional
        {
            get
            {
                return _isDivisional;
            }
            set
            {
                // The lifted == treats null and null as equal, but null against false as a change,
                // so moving from null to false raises a notice.
                if (value == _isDivisional)
                    return;

                _isDivisional = value;
                OnPropertyChanged(value, "IsDivisional");
            }
        }

        
        /// <summary>
        /// Same three-state pattern as IsDivisional.
        /// </summary>
        private bool? _temporary;
        /// <summary>
        /// Temporary
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Temporary", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Temporary")]
        public virtual bool? Temporary
        {
            get
            {
                return _temporary;
            }
            set
            {
                if (value == _temporary)
                    return;

                _temporary = value;
                OnPropertyChanged(value, "Temporary");
            }
        }

        
        /// <summary>
        /// Same three-state pattern; nothing in this class filters on it.
        /// </summary>
        private bool? _active;
        /// <summary>
        /// Active
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Active")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                    return;

                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        
        #endregion
    }

}
