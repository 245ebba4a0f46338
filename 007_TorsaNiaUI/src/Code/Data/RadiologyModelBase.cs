/*
 * Holds one radiology order's form values in nullable backing fields and exposes each through a
 * virtual property. Each setter returns early when the new value equals the stored one; otherwise
 * it stores the value and calls OnPropertyChanged with that value and the property's name. Each
 * property carries two independent sets of metadata, PropertyDescription values and
 * DataAnnotations attributes (DisplayName, Required, MaxLength), and they must be kept in step by
 * hand. UniqueNumber is routed through RadiologyId, so the record key lives in one field. A
 * second, smaller model holds a procedure id and its lot allocations with the same setter pattern,
 * without the entity overrides.
 */
using System;
using System.Collections.Generic;
using TorsaNia.Shared;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// A base data class for the Radiology control's in use form view
    /// </summary>
    public class RadiologyModelBase : EntityModelBase
	{
		#region Instance members

        /// <summary>
        /// Every backing field is either nullable or a reference type, so a new instance starts
        /// with all values null, including those marked Required. A missing Clinical Code,
        /// Encounter or Test Date is therefore caught by validation, not by construction.
        /// </summary>
        private DateTime? _completedDate;
private int? _clinicalCodeId;
/// <summary>
/// This field also backs UniqueNumber, so there is no second key field to keep in sync with it.
/// </summary>
private int? _radiologyId;
private int? _encounterId;
private string _code;
private string _inputCode;
private string _description;
private string _shortDescription;
/// <summary>
/// The enum-typed fields are nullable so that an unset value differs from the enum's zero value. A
/// non-nullable field would start at that zero value and satisfy [Required] without anyone choosing
/// it.
/// </summary>
private BillStatus? _billStatus;
private int? _orderingUserId;
private int? _outsideProviderId;
private string _note;
private int? _orderingProviderId;
private RadRequestStatus? _requestStatus;
private DateTime? _testDate;
private string _pregnancyStatusDesc;
private PregnancyStatus? _pregnancyStatus;
private string _radiologist;
private string _completedBy;
/// <summary>
/// Active, Restricted and ShowOnStatement are bool? and so have three states. [Required] rejects
/// only null, so false is an accepted answer.
/// </summary>
private bool? _active;
private bool? _restricted;
private bool? _showOnStatement;
/// <summary>
/// The action GUID is kept as text rather than as a Guid, so only MaxLength(128) constrains it here
/// and no format is enforced.
/// </summary>
private string _actionGuid;
private int? _interfaceId;
/// <summary>
/// The create, update and delete user and date fields are plain settable values, and nothing in
/// this class fills them in or updates them.
/// </summary>
private string _createUser;
private DateTime? _createDate;
private string _updateUser;
private DateTime? _updateDate;
private string _deleteUser;
private DateTime? _deleteDate;
/// <summary>
/// Backs the override of the base RowVersion. It is held as a string, so its setter compares
/// version values as text.
/// </summary>
private string _rowVersion;

		#endregion

		#region Instance properties

		/// <summary>
		/// Completed Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Completed", Description = "", Hint = "The date that the Radiology Order was completed.", ParentTable = "")]
		[DisplayName("Date Completed")]
		public virtual DateTime? CompletedDate
		{
            // Getters return the backing field as stored, with no default substituted, so callers
            // see null for anything not yet set.
            get
            {
                return _completedDate;
            }
            // This setter pattern is used by every property here that has its own backing field.
            // For DateTime? the == comparison is lifted, so null == null is true and assigning
            // null over null returns early. Two non-null DateTimes compare by Ticks only, so
            // values that differ only in DateTimeKind count as equal and raise nothing.
            set
            {
                if (value == _completedDate)
                {
                    return;
                }
                _completedDate = value;
                // OnPropertyChanged runs only after the field has been updated, so anything it
                // triggers reads the new value back through the getter.
                OnPropertyChanged(value, "CompletedDate");
            }
		}

		/// <summary>
		/// Clinical Code
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code", Description = "", Hint = "The Code associated with the Radiology Order.", ParentTable = "")]
		[DisplayName("Clinical Code")]
        [Required(ErrorMessage = "Clinical Code is required")]
        public virtual int? ClinicalCodeId
		{
            get
            {
                return _clinicalCodeId;
            }
            // [Required] on an int? fails only for null, so 0 or a negative id still passes
            // validation. The PropertyDescription Required flag is a separate value and is not
            // read by DataAnnotations.
            set
            {
                if (value == _clinicalCodeId)
                {
                    return;
                }
                _clinicalCodeId = value;
                // The name literal must match the property name exactly. Renaming the property
                // without changing this string would send notifications under the old name.
                OnPropertyChanged(value, "ClinicalCodeId");
            }
		}

		/// <summary>
		/// Radiology ID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology ID", Description = "", Hint = "The unique number of the Radiology Order.", ParentTable = "")]
		[DisplayName("Radiology ID")]
		public virtual int? RadiologyId
		{
            get
            {
                return _radiologyId;
            }
            // UniqueNumber's setter delegates here, so assigning either property runs this one
            // check and reports the change only as RadiologyId.
            set
            {
                if (value == _radiologyId)
                {
                    return;
                }
                _radiologyId = value;
                OnPropertyChanged(value, "RadiologyId");
            }
		}

		/// <summary>
		/// Encounter
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter", Description = "", Hint = "The Encounter that the Radiology Order is associated with.", ParentTable = "")]
		[DisplayName("Encounter")]
        [Required(ErrorMessage = "Encounter is required")]
        public virtual int? EncounterId
		{
            get
            {
                return _encounterId;
            }
            set
            {
                if (value == _encounterId)
                {
                    return;
                }
                // With the lifted comparison, assigning 5 when 5 is already stored returns before
                // this line, so repeated writes of the same value produce no extra notifications.
                _encounterId = value;
                OnPropertyChanged(value, "EncounterId");
            }
		}

		/// <summary>
		/// Code
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Clinical Code for the Radiology Order at the time it was placed.", ParentTable = "")]
		[DisplayName("Code")]
        [MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
        [Required(ErrorMessage = "Code is required")]
        public virtual string Code
		{
            get
            {
                return _code;
            }
            // String == compares contents ordinally, so an equal string from another instance is a
            // no-op while changing "ct" to "CT" counts as a change. [Required] also rejects an
            // empty or whitespace-only Code. MaxLength(40) lets null pass, so a 41-character value
            // fails only the length rule.
            set
            {
                if (value == _code)
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(value, "Code");
            }
		}

		/// <summary>
		/// Input Code
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Input Code", Description = "", Hint = "The Input Code for the Radiology Order at the time it was placed.", ParentTable = "")]
		[DisplayName("Input Code")]
        [MaxLength(40, ErrorMessage = "Input Code exceeds maximum length of 40")]
        public virtual string InputCode
		{
            get
            {
                return _inputCode;
            }
            // Input Code has only the length rule, so null or empty passes. It is stored
            // independently of Code, and the two are free to differ.
            set
            {
                if (value == _inputCode)
                {
                    return;
                }
                _inputCode = value;
                OnPropertyChanged(value, "InputCode");
            }
		}

		/// <summary>
		/// Description
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Radiology Order at the time it was placed.", ParentTable = "")]
		[DisplayName("Description")]
        [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
		{
            get
            {
                return _description;
            }
            // MaxLength(2000) counts characters, so a 2000-character description passes and one of
            // 2001 fails with the message given on the attribute.
            set
            {
                if (value == _description)
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value, "Description");
            }
		}

		/// <summary>
		/// Short Description
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The Short Description of the Radiology Order at the time it was placed.", ParentTable = "")]
		[DisplayName("Short Description")]
        [MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
        public virtual string ShortDescription
		{
            get
            {
                return _shortDescription;
            }
            // Short Description is optional and separate from Description. Setting one never fills
            // in or truncates the other.
            set
            {
                if (value == _shortDescription)
                {
                    return;
                }
                _shortDescription = value;
                OnPropertyChanged(value, "ShortDescription");
            }
		}

		/// <summary>
		/// Bill Status
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "Indicates if the Radiology Order has been invoiced.", ParentTable = "")]
		[DisplayName("Bill Status")]
        [Required(ErrorMessage = "Bill Status is required")]
        public virtual BillStatus? BillStatus
		{
            get
            {
                return _billStatus;
            }
            // Nullable enum comparison is by underlying value. Moving from null to a member
            // notifies once, and reassigning the member already held does not.
            set
            {
                if (value == _billStatus)
                {
                    return;
                }
                _billStatus = value;
                OnPropertyChanged(value, "BillStatus");
            }
		}

		/// <summary>
		/// Ordered By
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordered By", Description = "", Hint = "The Dravivel User who placed the Radiology Order.", ParentTable = "")]
		[DisplayName("Ordered By")]
        [Required(ErrorMessage = "Ordered By is required")]
        public virtual int? OrderingUserId
		{
            get
            {
                return _orderingUserId;
            }
            // Ordered By is required, while OrderingProviderId and OutsideProviderId are optional.
            // Nothing here requires that exactly one provider be set, so both may be null or both
            // filled.
            set
            {
                if (value == _orderingUserId)
                {
                    return;
                }
                _orderingUserId = value;
                OnPropertyChanged(value, "OrderingUserId");
            }
		}

		/// <summary>
		/// Outside Provider
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider", Description = "", Hint = "If the Radiology Procedure was ordered by an Outside Provider, it is the Provider who ordered the procedure.", ParentTable = "")]
		[DisplayName("Outside Provider")]
		public virtual int? OutsideProviderId
		{
            get
            {
                return _outsideProviderId;
            }
            set
            {
                if (value == _outsideProviderId)
                {
                    return;
                }
                _outsideProviderId = value;
                OnPropertyChanged(value, "OutsideProviderId");
            }
		}

		/// <summary>
		/// Note
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Radiology Order.", ParentTable = "")]
		[DisplayName("Note")]
        public virtual string Note
		{
            get
            {
                return _note;
            }
            // Note has no MaxLength attribute, so DataAnnotations validation sets no length bound
            // on it.
            set
            {
                if (value == _note)
                {
                    return;
                }
                _note = value;
                OnPropertyChanged(value, "Note");
            }
		}

		/// <summary>
		/// Ordering Provider
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider", Description = "", Hint = "The in-house Provider who placed the Radiology Order.", ParentTable = "")]
		[DisplayName("Ordering Provider")]
		public virtual int? OrderingProviderId
		{
            get
            {
                return _orderingProviderId;
            }
            set
            {
                if (value == _orderingProviderId)
                {
                    return;
                }
                _orderingProviderId = value;
                OnPropertyChanged(value, "OrderingProviderId");
            }
		}

		/// <summary>
		/// Request Status
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "The timing for the Radiology Order.", ParentTable = "")]
		[DisplayName("Request Status")]
        [Required(ErrorMessage = "Request Status is required")]
        public virtual RadRequestStatus? RequestStatus
		{
            get
            {
                return _requestStatus;
            }
            // Request Status follows the BillStatus rules: [Required] rejects only null, and any
            // member of the enum passes.
            set
            {
                if (value == _requestStatus)
                {
                    return;
                }
                _requestStatus = value;
                OnPropertyChanged(value, "RequestStatus");
            }
		}

		/// <summary>
		/// Test Date
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Test Date", Description = "", Hint = "The Test Date for the Radiology Order.", ParentTable = "")]
		[DisplayName("Test Date")]
        [Required(ErrorMessage = "Test Date is required")]
        public virtual DateTime? TestDate
		{
            get
            {
                return _testDate;
            }
            // PropertyDescription marks Test Date as DateOnly, but the field is a full DateTime?
            // and stores any time part as given. 08:00 versus 09:00 on the same day therefore
            // counts as a change and notifies.
            set
            {
                if (value == _testDate)
                {
                    return;
                }
                _testDate = value;
                OnPropertyChanged(value, "TestDate");
            }
		}

		/// <summary>
		/// Pregnancy Status
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status", Description = "", Hint = "The Pregnancy Status description at the time that the Radiology Order was placed.", ParentTable = "")]
		[DisplayName("Pregnancy Status")]
        [MaxLength(200, ErrorMessage = "Pregnancy Status exceeds maximum length of 200")]
        public virtual string PregnancyStatusDesc
		{
            get
            {
                return _pregnancyStatusDesc;
            }
            // Both this text and the PregnancyStatus enum carry the label "Pregnancy Status", but
            // they are stored separately. Setting one does not update the other.
            set
            {
                if (value == _pregnancyStatusDesc)
                {
                    return;
                }
                _pregnancyStatusDesc = value;
                OnPropertyChanged(value, "PregnancyStatusDesc");
            }
		}

		/// <summary>
		/// Pregnancy Status
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status", Description = "", Hint = "The Pregnancy Status of the Patient at the time that the Radiology Order was placed.", ParentTable = "")]
		[DisplayName("Pregnancy Status")]
		public virtual PregnancyStatus? PregnancyStatus
		{
            get
            {
                return _pregnancyStatus;
            }
            set
            {
                if (value == _pregnancyStatus)
                {
                    return;
                }
                _pregnancyStatus = value;
                OnPropertyChanged(value, "PregnancyStatus");
            }
		}

		/// <summary>
		/// Radiologist
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiologist", Description = "", Hint = "The Radiologist who provided the Radiology Result Report.", ParentTable = "")]
		[DisplayName("Radiologist")]
        [MaxLength(200, ErrorMessage = "Radiologist exceeds maximum length of 200")]
        public virtual string Radiologist
		{
            get
            {
                return _radiologist;
            }
            // Radiologist is free text limited to 200 characters, not an id like the ordering
            // fields. Any string of 200 characters or fewer, including empty, passes.
            set
            {
                if (value == _radiologist)
                {
                    return;
                }
                _radiologist = value;
                OnPropertyChanged(value, "Radiologist");
            }
		}

		/// <summary>
		/// Completed By
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Completed By", Description = "", Hint = "The user who completed the Radiology Order.", ParentTable = "")]
		[DisplayName("Completed By")]
        [MaxLength(200, ErrorMessage = "Completed By exceeds maximum length of 200")]
        public virtual string CompletedBy
		{
            get
            {
                return _completedBy;
            }
            // Completed By is also free text of at most 200 characters. Setting it does not touch
            // CompletedDate, and nothing here requires the two to be filled together.
            set
            {
                if (value == _completedBy)
                {
                    return;
                }
                _completedBy = value;
                OnPropertyChanged(value, "CompletedBy");
            }
		}

		/// <summary>
		/// Active
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Radiology Order is active.", ParentTable = "")]
		[DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
		{
            get
            {
                return _active;
            }
            // For bool? the lifted == keeps null and false distinct, so moving from unset to false
            // notifies once. [Required] then passes because false is a value.
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value, "Active");
            }
		}

		/// <summary>
		/// Restricted
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Radiology Order is restricted.", ParentTable = "")]
		[DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
		{
            get
            {
                return _restricted;
            }
            // Restricted uses the same three-state bool? rules as Active and is independent of it,
            // so an inactive order can still be restricted.
            set
            {
                if (value == _restricted)
                {
                    return;
                }
                _restricted = value;
                OnPropertyChanged(value, "Restricted");
            }
		}

		/// <summary>
		/// Show On Statement
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
		[DisplayName("Show On Statement")]
        [Required(ErrorMessage = "Show On Statement is required")]
        public virtual bool? ShowOnStatement
		{
            get
            {
                return _showOnStatement;
            }
            // Show On Statement uses the same bool? rules, and null fails [Required] until the
            // form supplies true or false.
            set
            {
                if (value == _showOnStatement)
                {
                    return;
                }
                _showOnStatement = value;
                OnPropertyChanged(value, "ShowOnStatement");
            }
		}

		/// <summary>
		/// Action GUID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 128, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action GUID", Description = "", Hint = "Indicates if the Radiology Order was applied as a result of a Form action.", ParentTable = "")]
		[DisplayName("Action GUID")]
        [MaxLength(128, ErrorMessage = "Action GUID exceeds maximum length of 128")]
        public virtual string ActionGuid
		{
            get
            {
                return _actionGuid;
            }
            // The Action GUID is compared as ordinary text, so the same GUID written in a
            // different letter case counts as a change.
            set
            {
                if (value == _actionGuid)
                {
                    return;
                }
                _actionGuid = value;
                OnPropertyChanged(value, "ActionGuid");
            }
		}

		/// <summary>
		/// Interface ID
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = "The Interface that the Radiology Order is related to.", ParentTable = "")]
		[DisplayName("Interface ID")]
		public virtual int? InterfaceId
		{
            get
            {
                return _interfaceId;
            }
            // Interface ID is optional, and null is valid here.
            set
            {
                if (value == _interfaceId)
                {
                    return;
                }
                _interfaceId = value;
                OnPropertyChanged(value, "InterfaceId");
            }
		}

		/// <summary>
		/// Create User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
		{
            get
            {
                return _createUser;
            }
            // The user name fields share a 60-character MaxLength, so a 61-character name fails
            // validation while null passes.
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
		}

		/// <summary>
		/// Create Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
        public virtual DateTime? CreateDate
		{
            get
            {
                return _createDate;
            }
            // The audit dates have no [Required] attribute and follow the same DateTime?
            // comparison, so a value that changes only its Kind is ignored.
            set
            {
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
		}

		/// <summary>
		/// Update User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
		{
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
		}

		/// <summary>
		/// Update Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
		{
            get
            {
                return _updateDate;
            }
            // Update Date is independent of Update User, and setting one leaves the other as it
            // was.
            set
            {
                if (value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
		}

		/// <summary>
		/// Delete User
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
		{
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
		}

		/// <summary>
		/// Delete Date
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
		{
            get
            {
                return _deleteDate;
            }
            // Delete Date and Delete User are ordinary properties here, and setting them does not
            // change Active.
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
		}

		/// <summary>
		/// RowVersion
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
        public override string RowVersion
		{
            get
            {
                return _rowVersion;
            }
            // Because the comparison is on text, reloading an identical row version raises
            // nothing, so a refresh with unchanged data reports no change here.
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
		}

		/// <summary>
		/// The unique number of the EntityModelBase
		/// </summary>
		public override int? UniqueNumber
		{
			// Reads straight through to RadiologyId, so an order without an id reports null here.
			get => RadiologyId;

			// Writes go through RadiologyId's setter, so the equality check and notification
			// happen there under the name RadiologyId, never UniqueNumber.
			set => RadiologyId = value;
		}

		#region Dynamic fields

		/// <summary>
		/// The initializer gives each new instance an empty list rather than null. The auto-setter
		/// can still store null, and neither replacing the list nor adding to it calls
		/// OnPropertyChanged.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Modifiers")]
		public virtual List<CodeModifierModel> Modifiers { get; set; } = new List<CodeModifierModel>();

		#endregion Dynamic fields

		#endregion Instance properties

		/// <summary>
		/// FriendlyName and EntityName are static and both return the same literal on every access.
		/// Being static, they cannot be overridden, and a derived class can only hide them with
		/// new.
		/// </summary>
		public static string FriendlyName {get {return "Radiology";}}
		public static string EntityName {get {return "Radiology";}}
	}
	/// <summary>
	/// A base data class for the Radiology Procedure control's in use form view
	/// </summary>
	public class FillProcedureModelBase : ModelBase
	{
		#region Instance members

        /// <summary>
        /// This class derives from ModelBase rather than EntityModelBase and overrides neither
        /// UniqueNumber nor RowVersion. Its only scalar field starts null, so [Required] fails
        /// until a procedure id is assigned.
        /// </summary>
        private int? _procedureId;

		#endregion

		#region Instance properties

		/// <summary>
		/// Procedure Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Procedure Id")]
        [Required(ErrorMessage = "Procedure Id is required")]
        public virtual int? ProcedureId
		{
            get
            {
                return _procedureId;
            }
            // Same early-return setter as the radiology fields: reassigning the stored id, or null
            // over null, returns before any notification.
            set
            {
                if (value == _procedureId)
                {
                    return;
                }
                _procedureId = value;
                OnPropertyChanged(value, "ProcedureId");
            }
		}

		#region Dynamic fields

		/// <summary>
		/// LotAllocations starts as an empty list like Modifiers. Assigning a new list or changing
		/// its items makes no OnPropertyChanged call, and the setter accepts null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LotAllocations", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("LotAllocations")]
		public virtual List<LotAllocationModel> LotAllocations { get; set; } = new List<LotAllocationModel>();

		#endregion Dynamic fields

		#endregion Instance properties
	}
}
