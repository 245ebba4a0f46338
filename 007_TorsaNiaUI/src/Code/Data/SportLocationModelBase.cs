namespace TorsaNia.UI.Code.Data
{
  #region using statements

using System.Threading.Tasks;using System.ComponentModel.DataAnnotations;

  #endregion using statements

  /// <summary>
  /// Model class for Data.SportLocation
	/// </summary>
	public class SportLocationModelBase : EntityModelBase
	{
		#region Private Variables

		/// <summary>
		/// Text form of the code, kept next to the enum-typed DranelixCode. The two are set and
		/// notified independently, and nothing here syncs them.
		/// </summary>
		private string _fullDranelixSportLocationCode;
		private int? _sportLocationId;
		private string _name;
		/// <summary>
		/// Nullable so "no code" is not confused with an enum member whose underlying value is
		/// zero.
		/// </summary>
		private DranelixSportLocationCode? _dranelixCode;
		/// <summary>
		/// Nullable to allow an unchosen state on new records. The Required attribute turns that
		/// null into a validation error.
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
		/// Gets or sets the FullDranelixSportLocationCode.<br />Database Size: Unlimited, Scale: 0, Allow Nulls: False, Label: Dranelix Code
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = -1,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dranelix Code",
			Description = "",
			Hint = "The Dranelix Code for the sport location.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual string FullDranelixSportLocationCode
		{
			get
			{
				return this._fullDranelixSportLocationCode;
			}

			set
			{
				// String equality is ordinal and value-based. Equal text is ignored, and a change
				// in letter case alone notifies.
				if (value == this._fullDranelixSportLocationCode)
					return;

				this._fullDranelixSportLocationCode = value;
				// The new value is stored before OnPropertyChanged, so any handler that reads the
				// property back sees it.
				this.OnPropertyChanged(value, "FullDranelixSportLocationCode");
			}
		}

		/// <summary>
		/// Gets or sets the SportLocationId.<br />Database Size: 9, Scale: 0, Allow Nulls: True, Label: Sport Location ID
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Sport Location ID",
			Description = "",
			Hint = "The unique number of the Sport Location record.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Sport Location ID")]
		public virtual int? SportLocationId
		{
			get
			{
				return this._sportLocationId;
			}

			set
			{
				// Lifted int? equality: null to null is skipped, and null to 0 notifies.
				if (value == this._sportLocationId)
					return;

				this._sportLocationId = value;
				this.OnPropertyChanged(value, "SportLocationId");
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
			Hint = "The Name of the Sport Location.",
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
				// Re-assigning the current value returns early, so two-way bindings that write
				// back unchanged text stay silent.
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
			Hint = "Dranelix code for sport location.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual DranelixSportLocationCode? DranelixCode
		{
			get
			{
				return this._dranelixCode;
			}

			set
			{
				// Nullable enums compare by underlying value. Null matches only null.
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
			Hint = "Indicates if the Sport Location is active.",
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
				// null, false and true are three distinct states. Any move between them notifies.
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
				// DateTime equality ignores Kind. Swapping Local for Utc with equal ticks is
				// treated as no change and leaves the stored Kind as it was.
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
				// This overrides the base member, so callers through EntityModelBase use this
				// field, and changes notify under "RowVersion".
				if (value == this._rowVersion)
					return;

				this._rowVersion = value;
				this.OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// Gets or sets the UniqueNumber.<br />Alias for <see cref="SportLocationId"/>.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				// Reads SportLocationId directly with no separate storage, so the alias can never
				// drift from the ID.
				return this.SportLocationId;
			}

			set
			{
				// The change is reported as "SportLocationId" by that property's setter. No
				// notification names "UniqueNumber", and setting an equal value is skipped.
				this.SportLocationId = value;
			}
		}

		/// <summary>
		/// Gets the FriendlyName for this entity.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				// Static display text with a space, available without an instance.
				return "Sport Location";
			}
		}

		/// <summary>
		/// Gets the EntityName for this entity (the name of the table).
		/// </summary>
		public static string EntityName
		{
			get
			{
				// Table name with no space, unlike FriendlyName.
				return "SportLocation";
			}
		}

		#endregion
	}
}
