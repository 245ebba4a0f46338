namespace TorsaNia.UI.Code.Data
{
  #region using statements

using System.Threading.Tasks;using System.ComponentModel.DataAnnotations;

  #endregion using statements

  /// <summary>
  /// Model class for Data.SportActivity
	/// </summary>
	public class SportActivityModelBase : EntityModelBase
	{
		#region Private Variables

		/// <summary>
		/// Stored as text beside the enum-typed DranelixCode. Neither setter updates the other, so a
		/// caller that changes one does not change the other.
		/// </summary>
		private string _fullDranelixSportActivityCode;
		private int? _sportActivityId;
		private string _name;
		/// <summary>
		/// Nullable so that "no surveillance code" stays separate from every enum member, including
		/// one whose value is zero.
		/// </summary>
		private DranelixSportActivityCode? _dranelixCode;
		/// <summary>
		/// A new model starts with null here. The Required attribute on Active makes validation
		/// reject that null, so the user must choose true or false explicitly.
		/// </summary>
		private bool? _active;
		private string _createUser;
		private System.DateTime? _createDate;
		private string _updateUser;
		private System.DateTime? _updateDate;
		private string _deleteUser;
		private System.DateTime? _deleteDate;
		private string _rowVersion;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the FullDranelixSportActivityCode.<br />Database Size: Unlimited, Scale: 0, Allow Nulls: False, Label: Dranelix Code
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = -1,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dranelix Code",
			Description = "",
			Hint = "The Dranelix Code for the sport activity.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual string FullDranelixSportActivityCode
		{
			get
			{
				return this._fullDranelixSportActivityCode;
			}

			set
			{
				// Ordinal value comparison: an identical string from another source is ignored,
				// while a difference only in case is treated as a change.
				if (value == this._fullDranelixSportActivityCode)
					return;

				this._fullDranelixSportActivityCode = value;
				// The assignment comes first, so handlers that read the property during the
				// notification see the updated value.
				this.OnPropertyChanged(value, "FullDranelixSportActivityCode");
			}
		}

		/// <summary>
		/// Gets or sets the SportActivityId.<br />Database Size: 9, Scale: 0, Allow Nulls: True, Label: Sport Activity ID
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Sport Activity ID",
			Description = "",
			Hint = "The unique number of the Sport Activity record.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Sport Activity ID")]
		public virtual int? SportActivityId
		{
			get
			{
				return this._sportActivityId;
			}

			set
			{
				// Under lifted equality, null to null is silent, and null to 0 counts as a change
				// and notifies.
				if (value == this._sportActivityId)
					return;

				this._sportActivityId = value;
				this.OnPropertyChanged(value, "SportActivityId");
			}
		}

		/// <summary>
		/// Gets or sets the Name.<br />Database Size: 80, Scale: 0, Allow Nulls: False, Label: Name
		/// </summary>
		[PropertyDescription(
			Required = true,
			MaxLength = 80,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Name",
			Description = "",
			Hint = "The name of the Activity related to a Patient Injury.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		[System.ComponentModel.DataAnnotations.MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
		public virtual string Name
		{
			get
			{
				return this._name;
			}

			set
			{
				// This equality guard makes re-assigning the current value a no-op. Bound editors
				// that echo the same value back therefore cause no notification loop.
				if (value == this._name)
					return;

				this._name = value;
				this.OnPropertyChanged(value, "Name");
			}
		}

		/// <summary>
		/// Gets or sets the DranelixCode.<br />Database Size: 9, Scale: 0, Allow Nulls: True, Label: Dranelix Code
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dranelix Code",
			Description = "",
			Hint = "Dranelix code for sport activity.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual DranelixSportActivityCode? DranelixCode
		{
			get
			{
				return this._dranelixCode;
			}

			set
			{
				// Nullable enum comparison is by underlying value. Null equals only null.
				if (value == this._dranelixCode)
					return;

				this._dranelixCode = value;
				this.OnPropertyChanged(value, "DranelixCode");
			}
		}

		/// <summary>
		/// Gets or sets the Active.<br />Database Size: 1, Scale: 0, Allow Nulls: False, Label: Active
		/// </summary>
		[PropertyDescription(
			Required = true,
			MaxLength = 1,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Active",
			Description = "",
			Hint = "Indicates if the Activity record is active.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Active")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]
		public virtual bool? Active
		{
			get
			{
				return this._active;
			}

			set
			{
				// All three states of bool? are distinct. Null to false notifies, as does false to
				// true.
				if (value == this._active)
					return;

				this._active = value;
				this.OnPropertyChanged(value, "Active");
			}
		}

		/// <summary>
		/// Gets or sets the CreateUser.<br />Database Size: 60, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Create User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return this._createUser;
			}

			set
			{
				if (value == this._createUser)
					return;

				this._createUser = value;
				this.OnPropertyChanged(value, "CreateUser");
			}
		}

		/// <summary>
		/// Gets or sets the CreateDate.<br />Database Size: 0, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Create Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual System.DateTime? CreateDate
		{
			get
			{
				return this._createDate;
			}

			set
			{
				// DateTime == ignores Kind and compares ticks. A Utc value with the same ticks as
				// the stored Local value is treated as equal, so the field keeps the old Kind.
				if (value == this._createDate)
					return;

				this._createDate = value;
				this.OnPropertyChanged(value, "CreateDate");
			}
		}

		/// <summary>
		/// Gets or sets the UpdateUser.<br />Database Size: 60, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Update User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return this._updateUser;
			}

			set
			{
				if (value == this._updateUser)
					return;

				this._updateUser = value;
				this.OnPropertyChanged(value, "UpdateUser");
			}
		}

		/// <summary>
		/// Gets or sets the UpdateDate.<br />Database Size: 0, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Update Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual System.DateTime? UpdateDate
		{
			get
			{
				return this._updateDate;
			}

			set
			{
				if (value == this._updateDate)
					return;

				this._updateDate = value;
				this.OnPropertyChanged(value, "UpdateDate");
			}
		}

		/// <summary>
		/// Gets or sets the DeleteUser.<br />Database Size: 60, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Delete User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return this._deleteUser;
			}

			set
			{
				if (value == this._deleteUser)
					return;

				this._deleteUser = value;
				this.OnPropertyChanged(value, "DeleteUser");
			}
		}

		/// <summary>
		/// Gets or sets the DeleteDate.<br />Database Size: 0, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Delete Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual System.DateTime? DeleteDate
		{
			get
			{
				return this._deleteDate;
			}

			set
			{
				if (value == this._deleteDate)
					return;

				this._deleteDate = value;
				this.OnPropertyChanged(value, "DeleteDate");
			}
		}

		/// <summary>
		/// Gets or sets the RowVersion.<br />Database Size: 0, Scale: 0, Allow Nulls: True
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "RowVersion",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return this._rowVersion;
			}

			set
			{
				// This overrides the base RowVersion, so base-typed callers read and write this
				// field and still receive a notification on change.
				if (value == this._rowVersion)
					return;

				this._rowVersion = value;
				this.OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// Gets or sets the UniqueNumber.<br />Alias for <see cref="SportActivityId"/>.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				// This forwards to SportActivityId rather than keeping a copy, so both names
				// always return the same value.
				return this.SportActivityId;
			}

			set
			{
				// Notification comes from SportActivityId's setter under that name. No event is
				// raised under "UniqueNumber", and setting an equal value does nothing.
				this.SportActivityId = value;
			}
		}

		/// <summary>
		/// Gets the FriendlyName for this entity.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				// Display text with a space, readable without an instance.
				return "Sport Activity";
			}
		}

		/// <summary>
		/// Gets the EntityName for this entity (the name of the table).
		/// </summary>
		public static string EntityName
		{
			get
			{
				// Table name. It has no space, unlike FriendlyName.
				return "SportActivity";
			}
		}

		#endregion
	}
}
