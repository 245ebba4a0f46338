using System;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
    ///<summary>
    /// This model bears most of the responsibilities of entity classes. Most entity classes, 
    /// will derive from it. Model classes that need persistence related abilities, and also 
    /// need to leverage capabilities from sibling/related model classes, can also derive from it.
    /// Any time the model class needs to be translatable to/from a JsonSerialized model, it
    /// must extend this type.
    ///</summary>
    public class KitTemplateModelBase : EntityModelBase
    {
        /// <summary>
        /// Gets or sets the Kit Template Id. The unique number of the Kit Template Record.
        /// </summary>
        private System.Nullable<int> _kitTemplateId;
        /// <summary>
        /// Gets or sets the Name. Name of the Kit Template.
        /// </summary>
        private System.String _name;
        /// <summary>
        /// Gets or sets the Active. When True, the Kit is active.
        /// </summary>
        private System.Nullable<bool> _active;
        /// <summary>
        /// Gets or sets the Note. Note
        /// </summary>
        private System.String _note;
        /// <summary>
        /// Gets or sets the Create User. 
        /// </summary>
        private System.String _createUser;
        /// <summary>
        /// Gets or sets the Create Date. 
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;
        /// <summary>
        /// Gets or sets the Update User. 
        /// </summary>
        private System.String _updateUser;
        /// <summary>
        /// Gets or sets the Update Date. 
        /// </summary>
        private System.Nullable<System.DateTime> _updateDate;
        /// <summary>
        /// Gets or sets the Delete User. 
        /// </summary>
        private System.String _deleteUser;
        /// <summary>
        /// Gets or sets the Delete Date. 
        /// </summary>
        private System.Nullable<System.DateTime> _deleteDate;
        /// <summary>
        /// Gets or sets the Row Version. 
        /// </summary>
        private System.String _rowVersion;
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateId"/> property. The unique number of the Kit Template Record.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Id", Description="", Hint="The unique number of the Kit Template Record.", ParentTable="")]
        [DisplayName("Kit Template Id")]
        public virtual System.Nullable<int> KitTemplateId {
            // Not required, so a kit template with a null id passes validation. UniqueNumber maps
            // to this property.
            get { return _kitTemplateId; }
            set
            {
                // null to null, or the same id again, returns without notification.
                if ((value == _kitTemplateId))
                {
                    return;
                }
                _kitTemplateId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Name"/> property. Name of the Kit Template.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=50, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="Name of the Kit Template.", ParentTable="")]
        [DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(50, ErrorMessage = @"Name exceeds maximum length of 50")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Name is required")]
        public virtual System.String Name {
            // A null or blank name fails Required, and a 51-character name fails MaxLength. Both
            // messages can appear for the same value only if it is long and made of whitespace.
            get { return _name; }
            set
            {
                // Ordinal value comparison: a case change in the name notifies.
                if ((value == _name))
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Active"/> property. When True, the Kit is active.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="When True, the Kit is active.", ParentTable="")]
        [DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Active is required")]
        public virtual System.Nullable<bool> Active {
            // Nullable bool: only null fails Required. false is a valid, present value.
            get { return _active; }
            set
            {
                // Moving between null and false counts as a change; false to false does not.
                if ((value == _active))
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Note"/> property. Note
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Note", Description="", Hint="Note", ParentTable="")]
        [DisplayName("Note")]
        public virtual System.String Note {
            // Optional, with no length attribute, matching MaxLength=-1 in the descriptor.
            get { return _note; }
            set
            {
                if ((value == _note))
                {
                    return;
                }
                _note = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="CreateUser"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
        [DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = @"Create User exceeds maximum length of 60")]
        public virtual System.String CreateUser {
            // Null passes validation; over 60 characters fails.
            get { return _createUser; }
            set
            {
                if ((value == _createUser))
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="CreateDate"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual System.Nullable<System.DateTime> CreateDate {
            // Equality uses ticks only, so a Kind-only difference does not notify.
            get { return _createDate; }
            set
            {
                if ((value == _createDate))
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="UpdateUser"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
        [DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = @"Update User exceeds maximum length of 60")]
        public virtual System.String UpdateUser {
            // Same 60-character rule as CreateUser.
            get { return _updateUser; }
            set
            {
                if ((value == _updateUser))
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="UpdateDate"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Update Date")]
        public virtual System.Nullable<System.DateTime> UpdateDate {
            // Compared by ticks, as for the other dates.
            get { return _updateDate; }
            set
            {
                if ((value == _updateDate))
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="DeleteUser"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
        [DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = @"Delete User exceeds maximum length of 60")]
        public virtual System.String DeleteUser {
            // Null is valid; the limit is 60 characters.
            get { return _deleteUser; }
            set
            {
                if ((value == _deleteUser))
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="DeleteDate"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Delete Date")]
        public virtual System.Nullable<System.DateTime> DeleteDate {
            // An equal tick count returns early whatever the Kind.
            get { return _deleteDate; }
            set
            {
                if ((value == _deleteDate))
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="RowVersion"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
        [DisplayName("RowVersion")]
        public override System.String RowVersion {
            // This overrides the base member. Every distinct string, including a change to null,
            // is stored and raises a notification.
            get { return _rowVersion; }
            set
            {
                if ((value == _rowVersion))
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="UniqueNumber"/> property. 
        /// </summary>
        public override System.Nullable<int> UniqueNumber {
            // UniqueNumber is only an alias for KitTemplateId. Writes go through that setter and
            // its guard.
            get { return KitTemplateId; }
            set { KitTemplateId = value; }
        }
        /// <summary>
        /// Gets the friendly name of the entity. This will be used to generate labels in search results, and just about everywhere in the UI where the entity needs a name.
        /// </summary>
        public static string FriendlyName { get { return @"Kit Template"; } }
        /// <summary>
        /// Gets the entity name. The entity name will be used to locate virtually all SES modules related to the entity.
        /// </summary>
        public static string EntityName { get { return @"KitTemplate"; } }
    }
}
