using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
    ///<summary>
    /// Provides properties and methods that will be implemented by the T4 generated 
    /// KitTemplateItemFinderViewModel class. This class should not be directly referenced except
    /// in the unit tests.
    ///</summary>
    public class KitTemplateItemFinderViewModelBase : ModelBase
    {
        
        /// <summary>
        /// Gets or sets the Kit Template Item Id. 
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
        /// Gets or sets the Description. The description associated with the Clinical Code.
        /// </summary>
        private System.String _description;
        /// <summary>
        /// Gets or sets the Code. The Clinical Code that can be used for reporting and billing.
        /// </summary>
        private System.String _code;
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateItemId"/> property. The unique number of the Kit Template Item Record.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Item Id", Description="The unique number of the Kit Template Item Record.", Hint="The unique number of the Kit Template Item Record.", ParentTable="")]
        [DisplayName("Kit Template Item Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Kit Template Item Id is required")]
        public virtual System.Nullable<int> KitTemplateItemId {
            // The finder view marks this id as required while KitTemplateItemModelBase does not,
            // so a row shown here fails validation whenever its id is null.
            get { return _kitTemplateItemId; }
            set
            {
                // Nullable comparison: null equals null, and null never equals a value. Assigning
                // the same id again, including null twice, returns here without raising a change
                // notification.
                if ((value == _kitTemplateItemId))
                {
                    return;
                }
                _kitTemplateItemId = value;
                // The field is assigned before the notification, so anything reading the property
                // from a handler sees the new value.
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateId"/> property. 
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Id", Description="", Hint="", ParentTable="KIT_TEMPLATE")]
        [DisplayName("Kit Template Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Kit Template Id is required")]
        public virtual System.Nullable<int> KitTemplateId {
            // RequiredAttribute only rejects null for a non-string value. A KitTemplateId of 0
            // passes validation.
            get { return _kitTemplateId; }
            set
            {
                // Repeating the current id does nothing, so re-binding the same row raises no
                // notifications.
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
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Clinical Code Id", Description="", Hint="", ParentTable="CLINICAL_CODE")]
        [DisplayName("Clinical Code Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Clinical Code Id is required")]
        public virtual System.Nullable<int> ClinicalCodeId {
            // Like the other ids, 0 satisfies Required here; only null fails.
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
        [PropertyDescription(Required=true, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sig", Description="Medication Sig.", Hint="Medication Sig.", ParentTable="")]
        [DisplayName("Sig")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Sig is required")]
        public virtual System.String Sig {
            // RequiredAttribute rejects null, empty and whitespace-only strings here, since
            // AllowEmptyStrings is left false. No length attribute is applied, matching
            // MaxLength=-1 in the descriptor.
            get { return _sig; }
            set
            {
                // String == compares by value and ordinally, so a case-only edit ("BID" to "bid")
                // still counts as a change and notifies.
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
        [PropertyDescription(Required=true, MaxLength=8, Scale=3, LogicalFieldType=LogicalFieldType.None, Label="Quantity", Description="Medication Quantity.", Hint="Medication Quantity.", ParentTable="")]
        [DisplayName("Quantity")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Quantity is required")]
        public virtual System.Nullable<decimal> Quantity {
            // The descriptor gives MaxLength 8 and Scale 3, but no range or precision attribute is
            // applied, so nothing here rejects extra digits.
            get { return _quantity; }
            set
            {
                // Decimal equality ignores trailing zeros: setting 2.50m when 2.5m is stored
                // returns here. The stored value keeps its old form and no notification fires.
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
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Days Supply", Description="Medication Days Supply.", Hint="Medication Days Supply.", ParentTable="")]
        [DisplayName("Days Supply")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Days Supply is required")]
        public virtual System.Nullable<int> DaysSupply {
            // Only null fails validation; 0 and negative day counts pass the Required check.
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
        /// Gets or sets the value of the <see cref="Description"/> property. The description associated with the Clinical Code.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=2000, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Description", Description="The description associated with the Clinical Code.", Hint="The description associated with the Clinical Code.", ParentTable="")]
        [DisplayName("Description")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = @"Description exceeds maximum length of 2000")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Description is required")]
        public virtual System.String Description {
            // Both attributes apply. Null or blank text fails Required, and a 2001-character
            // string fails MaxLength.
            get { return _description; }
            set
            {
                if ((value == _description))
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Code"/> property. The Clinical Code that can be used for reporting and billing.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=40, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Code", Description="The Clinical Code that can be used for reporting and billing.", Hint="The Clinical Code that can be used for reporting and billing.", ParentTable="")]
        [DisplayName("Code")]
        [System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = @"Code exceeds maximum length of 40")]
        public virtual System.String Code {
            // Optional. MaxLength treats null as valid, so only a non-null string longer than 40
            // characters fails.
            get { return _code; }
            set
            {
                // The early return means clearing an already-null code raises no notification.
                if ((value == _code))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(value);
            }
        }
    }
}
