/*
 * Holds one division's values as nullable fields behind virtual properties, so an instance can
 * exist with every value unset. Every setter follows one pattern: it compares the incoming value
 * with its field and returns early when they are equal. Otherwise it stores the value and passes
 * it, not a property name, to the base class's OnPropertyChanged. Checking rules sit in
 * DataAnnotations Required and MaxLength attributes, beside PropertyDescription and DisplayName
 * metadata that carry labels and hints. UniqueNumber and RowVersion override base members, and
 * UniqueNumber reads and writes DivisionId, so the two names share one field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class DivisionModelBase : EntityModelBase
    {

		/// <summary>
		/// Every backing field starts out null, with or without an explicit initializer. So on a
		/// new instance any non-null first assignment counts as a change and notifies, while
		/// assigning null returns with no notification.
		/// </summary>
		private Int32? _siteId = (Int32?) null;
        private Int32? _divisionId = (Int32?) null;
        private String _name;
        private String _note;
        private Boolean? _active;
        private String _divisionNpi;
        private Boolean? _counseling = (Boolean?) null;
        private Int32? _chartTemplateId = (Int32?) null;
        private String _taxIdNumber;
        private String _webPortalDisplayName;
        private String _createUser;
        private DateTime? _createDate = (DateTime?) null;
        private String _updateUser;
        private DateTime? _updateDate = (DateTime?) null;
        private String _deleteUser;
        private DateTime? _deleteDate = (DateTime?) null;
        private String _rowVersion;

		/// <summary>
		/// Required on a nullable Int32 fails only while the value is null. A SiteId of 0 or a
		/// negative number passes, so this attribute alone does not reject such ids.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "Site that the Division is associated with.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Site")]
		[Required(ErrorMessage = "Site is required")]
        public virtual Int32? SiteId
        {
			get { return _siteId; }
            set
            {
                // Lifted equality on Int32? treats null == null as true. Setting null on an unset
                // site returns here silently, and 5 to 5 also returns, while 5 to 7 stores the
                // value and notifies.
                if (value == _siteId)
                {
                    return;
                }
                _siteId = value;
                // The argument is the new value itself, so an unchanged assignment never reaches
                // this call.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This property carries no Required attribute, so a division whose id is still null passes
        /// DataAnnotations validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division ID", Description = "", Hint = "DraviVel Division ID.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Division ID")]
        public virtual Int32? DivisionId
        {
			get { return _divisionId; }
            set
            {
                if (value == _divisionId)
                {
                    return;
                }
                _divisionId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on a string rejects null, the empty string and whitespace-only text by default.
        /// MaxLength(200) counts characters, so 200 passes and 201 fails; null passes MaxLength and
        /// is caught only by Required.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The full name of the Division.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
		[MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
		[Required(ErrorMessage = "Name is required")]
        public virtual String Name
        {
			get { return _name; }
            set
            {
                // String == compares contents ordinally. Changing "North" to "north" counts as a
                // change and notifies, while assigning an equal string from another instance
                // returns early.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// There is no DataAnnotations MaxLength here, so validation puts no length limit on Note;
        /// the -1 appears only in the PropertyDescription metadata.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "Relevant information regarding the Division.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual String Note
        {
			get { return _note; }
            set
            {
                if (value == _note)
                {
                    return;
                }
                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on Boolean? fails only on null, so false is a valid, present value and an unset
        /// Active is the only failing case.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicator as to whether the Division is active or inactive.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
        public virtual Boolean? Active
        {
			get { return _active; }
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MaxLength(10) lets a 10-character value pass and fails on 11. Without Required, null and
        /// the empty string both pass, and no format is checked by these attributes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 10, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NPI", Description = "", Hint = "The Division National Provider Identifier.", ParentTable = "")]
        [System.ComponentModel.DisplayName("NPI")]
		[MaxLength(10, ErrorMessage = "NPI exceeds maximum length of 10")]
        public virtual String DivisionNpi
        {
			get { return _divisionNpi; }
            set
            {
                if (value == _divisionNpi)
                {
                    return;
                }
                _divisionNpi = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Like Active, Counseling fails validation only while null; false passes Required.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Counseling", Description = "", Hint = "Indicates if the Division is a Counseling Division.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Counseling")]
		[Required(ErrorMessage = "Counseling is required")]
        public virtual Boolean? Counseling
        {
			get { return _counseling; }
            set
            {
                if (value == _counseling)
                {
                    return;
                }
                _counseling = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This property is required yet nullable, so a new instance fails validation until a
        /// template id is set. Any non-null number, 0 included, satisfies Required.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Chart Template", Description = "", Hint = "The default chart template for the division.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Default Chart Template")]
		[Required(ErrorMessage = "Default Chart Template is required")]
        public virtual Int32? ChartTemplateId
        {
			get { return _chartTemplateId; }
            set
            {
                if (value == _chartTemplateId)
                {
                    return;
                }
                _chartTemplateId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Only length is checked here: 20 characters pass and 21 fail, and null or empty passes
        /// because the property is not required.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tax Identification Number", Description = "", Hint = "Tax Identification Number", ParentTable = "")]
        [System.ComponentModel.DisplayName("Tax Identification Number")]
		[MaxLength(20, ErrorMessage = "Tax Identification Number exceeds maximum length of 20")]
        public virtual String TaxIdNumber
        {
			get { return _taxIdNumber; }
            set
            {
                if (value == _taxIdNumber)
                {
                    return;
                }
                _taxIdNumber = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This value may be left null; when set, the limit is 60 characters, so 61 fails
        /// MaxLength.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Web Portal Display Name", Description = "", Hint = "The name to display to Patients in the Web Portal.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Web Portal Display Name")]
		[MaxLength(60, ErrorMessage = "Web Portal Display Name exceeds maximum length of 60")]
        public virtual String WebPortalDisplayName
        {
			get { return _webPortalDisplayName; }
            set
            {
                if (value == _webPortalDisplayName)
                {
                    return;
                }
                _webPortalDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The create, update and delete user and date properties are plain stored values. Nothing
        /// in this class fills them, so they change only through these setters.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual String CreateUser
        {
			get { return _createUser; }
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
			get { return _createDate; }
            set
            {
                // DateTime equality compares ticks only. Two values with the same ticks but a
                // different Kind count as equal and return without notifying, while null against
                // any date is a change.
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual String UpdateUser
        {
			get { return _updateUser; }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
			get { return _updateDate; }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual String DeleteUser
        {
			get { return _deleteUser; }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
			get { return _deleteDate; }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This overrides the base's RowVersion with a string held in this class and uses the same
        /// compare-then-notify setter. Its PropertyDescription MaxLength of 0 is metadata only,
        /// since no DataAnnotations MaxLength applies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
		public override String RowVersion
        {
			get { return _rowVersion; }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
		
		/// <summary>
		/// UniqueNumber has no field of its own. Setting it runs DivisionId's setter, so the
		/// equality check and the single notification carrying the new id come from there.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return DivisionId; }
			set { DivisionId = value; }
		}

		/// <summary>
		/// FriendlyName and EntityName are static, so they are read through the type name rather
		/// than overridden per instance. Here both return the same text, while
		/// PregnancyStatusModelBase shows they can differ.
		/// </summary>
		public static string FriendlyName
        {
            get { return "Division"; }
        }

        public static string EntityName
        {
            get { return "Division"; }
        }
    }
}
