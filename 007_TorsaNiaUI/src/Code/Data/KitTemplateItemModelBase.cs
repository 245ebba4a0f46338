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
    public class KitTemplateItemModelBase : EntityModelBase
    {
        /// <summary>
        /// Gets or sets the Kit Template Item Id. The unique number of the Kit Template Item Record.
        /// </summary>
        private System.Nullable<int> _kitTemplateItemId;
        /// <summary>
        /// Gets or sets the Kit Template Id. 
        /// </summary>
        private System.Nullable<int> _kitTemplateId;
        /// <summary>
        /// Gets or sets the Clinical Code Id. 
        /// </summary>
        private System.Nullable<int> _clinicalCodeId;
        /// <summary>
        /// Gets or sets the Sig. Medication Sig.
        /// </summary>
        private System.String _sig;
        /// <summary>
        /// Gets or sets the Quantity. Medication Quantity.
        /// </summary>
        private System.Nullable<decimal> _quantity;
        /// <summary>
        /// Gets or sets the Days Supply. Medication Days Supply.
        /// </summary>
        private System.Nullable<int> _daysSupply;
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
        /// Gets or sets the value of the <see cref="KitTemplateItemId"/> property. The unique number of the Kit Template Item Record.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Item Id", Description="", Hint="The unique number of the Kit Template Item Record.", ParentTable="")]
        [DisplayName("Kit Template Item Id")]
        public virtual System.Nullable<int> KitTemplateItemId {
            // Unlike the finder view, the id is not required here, so a model with a null id still
            // passes validation. UniqueNumber reads and writes this same property.
            get { return _kitTemplateItemId; }
            set
            {
                // Nullable equality: assigning null to an unsaved item that already has a null id
                // raises no notification.
                if ((value == _kitTemplateItemId))
                {
                    return;
                }
                _kitTemplateItemId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateId"/> property. 
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Id", Description="", Hint="", ParentTable="")]
        [DisplayName("Kit Template Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Kit Template Id is required")]
        public virtual System.Nullable<int> KitTemplateId {
            // Required on a nullable int rejects only null. An item with KitTemplateId 0 passes
            // validation.
            get { return _kitTemplateId; }
            set
            {
                if ((value == _kitTemplateId))
                {
                    return;
                }
                _kitTemplateId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="ClinicalCodeId"/> property. 
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Clinical Code Id", Description="", Hint="", ParentTable="")]
        [DisplayName("Clinical Code Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Clinical Code Id is required")]
        public virtual System.Nullable<int> ClinicalCodeId {
            // Same rule as KitTemplateId: only null fails, and 0 is accepted.
            get { return _clinicalCodeId; }
            set
            {
                if ((value == _clinicalCodeId))
                {
                    return;
                }
                _clinicalCodeId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Sig"/> property. Medication Sig.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sig", Description="", Hint="Medication Sig.", ParentTable="")]
        [DisplayName("Sig")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Sig is required")]
        public virtual System.String Sig {
            // Null, empty or whitespace-only text fails Required. No length limit is applied.
            get { return _sig; }
            set
            {
                // Ordinal comparison: any character difference, including case or trailing spaces,
                // is treated as a change.
                if ((value == _sig))
                {
                    return;
                }
                _sig = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Quantity"/> property. Medication Quantity.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=8, Scale=3, LogicalFieldType=LogicalFieldType.None, Label="Quantity", Description="", Hint="Medication Quantity.", ParentTable="")]
        [DisplayName("Quantity")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Quantity is required")]
        public virtual System.Nullable<decimal> Quantity {
            // Decimal comparison is by value. Replacing 10m with 10.000m is skipped, so the stored
            // scale stays as first set.
            get { return _quantity; }
            set
            {
                if ((value == _quantity))
                {
                    return;
                }
                _quantity = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="DaysSupply"/> property. Medication Days Supply.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Days Supply", Description="", Hint="Medication Days Supply.", ParentTable="")]
        [DisplayName("Days Supply")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Days Supply is required")]
        public virtual System.Nullable<int> DaysSupply {
            // Validation checks only for null, not for the size of the number.
            get { return _daysSupply; }
            set
            {
                if ((value == _daysSupply))
                {
                    return;
                }
                _daysSupply = value;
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
            // Null passes MaxLength, and a 61-character user name fails it.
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
            // DateTime equality compares ticks only. Changing just the Kind of an equal timestamp
            // returns early and does not notify.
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
            // Same 60-character limit as CreateUser; null is valid.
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
            // Ticks-only comparison as for CreateDate.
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
            // A null value passes; only strings over 60 characters fail.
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
            // Equal ticks with a different Kind are not treated as a change.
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
            // This overrides the base member, so code written against EntityModelBase reads this
            // field. Setting an equal string is ignored, while any other string, including null,
            // replaces it and notifies.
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
            // UniqueNumber stores nothing of its own. Both get and set go through
            // KitTemplateItemId, so a set through UniqueNumber also gets the equality guard and
            // the notification.
            get { return KitTemplateItemId; }
            set { KitTemplateItemId = value; }
        }
        /// <summary>
        /// Gets the friendly name of the entity. This will be used to generate labels in search results, and just about everywhere in the UI where the entity needs a name.
        /// </summary>
        public static string FriendlyName { get { return @"Kit Template Item"; } }
        /// <summary>
        /// Gets the entity name. The entity name will be used to locate virtually all SES modules related to the entity.
        /// </summary>
        public static string EntityName { get { return @"KitTemplateItem"; } }
    }
}
