/*
 * Holds one radiology result record for editing: a portal publishing flag, the link to its
 * radiology order, the report text and status, extra data with its format, create/update/delete
 * audit stamps and a row version string. It extends EntityModelBase by overriding RowVersion and
 * UniqueNumber, and UniqueNumber simply reads and writes RadiologyResultId, so both names share
 * one field and one notification path. Every stored property uses the same setter: it returns when
 * == finds no change, and otherwise stores the value and calls OnPropertyChanged with the new
 * value. DataAnnotations mark RadiologyId and ResultDate as required and cap the lengths of five
 * strings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

#pragma warning disable 108 // This warning is suppressed because sometimes the potential new hides the underlying because a Create or Update model is being written.
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Base for RadiologyResultModel
    /// </summary>
    public class RadiologyResultModelBase : EntityModelBase
    {
        #region Fields

        /// <summary>
        /// Three states: null, true and false are all distinct to the setter.
        /// </summary>
        private bool? _publishedToPortal;

        private int? _radiologyResultId;

        private int? _radiologyId;

        private string _orderNote;

        private string _radResultStatus;

        private DateTime? _resultDate;

        private string _otherData;

        private LabResultOtherDataType? _otherDataType;

        private int? _interfaceTaskId;

        /// <summary>
        /// Nothing in this class ties this reason to _publishedToPortal; each is set on its own.
        /// </summary>
        private string _doNotPublishReason;

        private string _createUser;

        private DateTime? _createDate;

        private string _updateUser;

        private DateTime? _updateDate;

        private string _deleteUser;

        private DateTime? _deleteDate;

        /// <summary>
        /// Backs the overridden RowVersion and is compared as text, not as bytes.
        /// </summary>
        private string _rowVersion;
  
        #endregion

        #region Properties

        /// <summary>
        /// Lifted bool? equality means null to false is a change and notifies, while false to false
        /// returns early.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Published To Portal", Description = "", Hint = "When true, the Radiology Results are visible on the Patient Portal.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Published To Portal")]
        public virtual bool? PublishedToPortal
        {
            get
            {
                return _publishedToPortal;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _publishedToPortal)
                    return;

                _publishedToPortal = value;
                OnPropertyChanged(value);
            }
        } // PublishedToPortal

        /// <summary>
        /// Also read and written through UniqueNumber, so a change made under either name passes
        /// through this setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Results ID", Description = "", Hint = "The unique number of the Radiology Result record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Radiology Results ID")]
        public virtual int? RadiologyResultId
        {
            get
            {
                return _radiologyResultId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _radiologyResultId)
                    return;

                _radiologyResultId = value;
                OnPropertyChanged(value);
            }
        } // RadiologyResultId

        /// <summary>
        /// DataAnnotations validation reports "Radiology Order is required" while this is null; the
        /// setter does not stop null from being stored.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Order", Description = "", Hint = "The unique number of the Radiology Order that the results are associated with.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Radiology Order")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Radiology Order is required")]
        public virtual int? RadiologyId
        {
            get
            {
                return _radiologyId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _radiologyId)
                    return;

                _radiologyId = value;
                OnPropertyChanged(value);
            }
        } // RadiologyId

        /// <summary>
        /// No DataAnnotations MaxLength is applied, so standard validation puts no cap on the
        /// report length.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Results", Description = "", Hint = "The Radiology Results report.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Results")]
        public virtual string OrderNote
        {
            get
            {
                return _orderNote;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _orderNote)
                    return;

                _orderNote = value;
                OnPropertyChanged(value);
            }
        } // OrderNote

        /// <summary>
        /// A 21-character value fails validation with the message shown, while null passes
        /// MaxLength; the setter neither trims nor rejects long text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status", Description = "", Hint = "The Radiology Result Status for a set of Radiology Results e.g. Preliminary, Final, Corrected etc.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Result Status")]
        [System.ComponentModel.DataAnnotations.MaxLength(20, ErrorMessage = "Result Status exceeds maximum length of 20")]
        public virtual string RadResultStatus
        {
            get
            {
                return _radResultStatus;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _radResultStatus)
                    return;

                _radResultStatus = value;
                OnPropertyChanged(value);
            }
        } // RadResultStatus

        /// <summary>
        /// Required under DataAnnotations, so null fails validation. Equality compares ticks only,
        /// so a change of DateTime.Kind alone is not stored.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Result Date", Description = "", Hint = "The date of the Radiology Results.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Result Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Result Date is required")]
        public virtual DateTime? ResultDate
        {
            get
            {
                return _resultDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _resultDate)
                    return;

                _resultDate = value;
                OnPropertyChanged(value);
            }
        } // ResultDate

        /// <summary>
        /// Stored as opaque text; nothing here checks it against OtherDataType.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Data", Description = "", Hint = "Additional Data related to the Radiology Results.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Other Data")]
        public virtual string OtherData
        {
            get
            {
                return _otherData;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _otherData)
                    return;

                _otherData = value;
                OnPropertyChanged(value);
            }
        } // OtherData

        /// <summary>
        /// Nullable so that null can mean no format is recorded; it is set separately from
        /// OtherData.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Data Type", Description = "", Hint = "The format of the additional data related to Radiology Results.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Other Data Type")]
        public virtual LabResultOtherDataType? OtherDataType
        {
            get
            {
                return _otherDataType;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _otherDataType)
                    return;

                _otherDataType = value;
                OnPropertyChanged(value);
            }
        } // OtherDataType

        /// <summary>
        /// Kept as a plain nullable id; this class does not look up the related task.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface Task ID", Description = "", Hint = "The unique number of the Interface Task record associated with the Radiology Results.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Interface Task ID")]
        public virtual int? InterfaceTaskId
        {
            get
            {
                return _interfaceTaskId;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _interfaceTaskId)
                    return;

                _interfaceTaskId = value;
                OnPropertyChanged(value);
            }
        } // InterfaceTaskId

        /// <summary>
        /// Validation fails above 250 characters; as with every string here, null and an empty
        /// string count as different values.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do Not Publish Reason", Description = "", Hint = "The reason that a Radiology Result is not published to the Portal.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Do Not Publish Reason")]
        [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Do Not Publish Reason exceeds maximum length of 250")]
        public virtual string DoNotPublishReason
        {
            get
            {
                return _doNotPublishReason;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _doNotPublishReason)
                    return;

                _doNotPublishReason = value;
                OnPropertyChanged(value);
            }
        } // DoNotPublishReason

        /// <summary>
        /// An ordinary settable property; nothing in this class stamps it automatically, so callers
        /// fill the audit fields themselves.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _createUser)
                    return;

                _createUser = value;
                OnPropertyChanged(value);
            }
        } // CreateUser

        /// <summary>
        /// Not set on construction here; it stays null until assigned.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _createDate)
                    return;

                _createDate = value;
                OnPropertyChanged(value);
            }
        } // CreateDate

        /// <summary>
        /// Capped at 60 characters by validation, the same as CreateUser and DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _updateUser)
                    return;

                _updateUser = value;
                OnPropertyChanged(value);
            }
        } // UpdateUser

        /// <summary>
        /// Independent of UpdateUser; setting one does not touch the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _updateDate)
                    return;

                _updateDate = value;
                OnPropertyChanged(value);
            }
        } // UpdateDate

        /// <summary>
        /// Setting this does not remove or hide the record in this class; it only stores the name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _deleteUser)
                    return;

                _deleteUser = value;
                OnPropertyChanged(value);
            }
        } // DeleteUser

        /// <summary>
        /// Stored like the other audit dates, with tick-only equality that ignores Kind.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _deleteDate)
                    return;

                _deleteDate = value;
                OnPropertyChanged(value);
            }
        } // DeleteDate

        /// <summary>
        /// Overrides the base member, so code that works through EntityModelBase reads and writes
        /// this field; the comparison is ordinal on the string.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // This check prevents unnecessary notifications and potential infinite loops
                if(value == _rowVersion)
                    return;

                _rowVersion = value;
                // Notifies only when the version text actually differs.
                OnPropertyChanged(value);
            }
        } // RowVersion

    
		#region Overriding of Abstract Members from Base Class
		
        /// <summary>
        /// Gives the base class a common identity by forwarding to RadiologyResultId instead of
        /// keeping a field of its own.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
			    // Reads the same field as RadiologyResultId, so both names always return the same
			    // value.
			    return RadiologyResultId;
            }
            set
            {
			    // Goes through the RadiologyResultId setter, so its equality check applies:
			    // assigning 5 when the id is already 5 stores nothing and raises no notification.
			    RadiologyResultId = value;
            }
        } // UniqueNumber

		#endregion //Overriding of Abstract Members from Base Class

        #region Shared Properties

        /// <summary>
        /// Static, so it needs no instance; the value contains a space, unlike EntityName.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Radiology Result";
            }
        } // FriendlyName

        /// <summary>
        /// The same words as FriendlyName with the space removed, "RadiologyResult"; callers must
        /// not use one in place of the other.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "RadiologyResult";
            }
        } // EntityName

        #endregion
        #endregion
    }
}
