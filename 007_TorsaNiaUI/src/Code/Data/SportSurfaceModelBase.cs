namespace TorsaNia.UI.Code.Data
{
  #region using statements

using System.Threading.Tasks;using System.ComponentModel.DataAnnotations;

  #endregion using statements

  /// <summary>
  /// Model class for Data.SportSurface
	/// </summary>
	public class SportSurfaceModelBase : EntityModelBase
	{
		#region Private Variables

		/// <summary>
		/// Holds the code as text beside the enum-typed DranelixCode below. No setter here derives
		/// one field from the other, so each is set and notified on its own.
		/// </summary>
		private string _fullDranelixSportSurfaceCode;
		private int? _sportSurfaceId;
		private string _name;
		/// <summary>
		/// Nullable so a record with no surveillance code stays distinct from any defined enum
		/// member, including whichever one has the value zero.
		/// </summary>
		private DranelixSportSurfaceCode? _dranelixCode;
		/// <summary>
		/// Nullable even though Active is marked Required, so a new, unfilled model reads as "not
		/// chosen" rather than false. Required validation then rejects the null.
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
		/// Gets or sets the FullDranelixSportSurfaceCode.<br />Database Size: Unlimited, Scale: 0, Allow Nulls: False, Label: Dranelix Code
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = -1,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dranelix Code",
			Description = "",
			Hint = "The Dranelix Code for the sport surface.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual string FullDranelixSportSurfaceCode
		{
			get
			{
				return this._fullDranelixSportSurfaceCode;
			}

			set
			{
				// String == compares by value and ordinally, so assigning an equal but separate
				// string raises no notification. A change only in letter case still counts as a
				// change and notifies.
				if (value == this._fullDranelixSportSurfaceCode)
					return;

				this._fullDranelixSportSurfaceCode = value;
				// The field is written before notifying, so any handler that reads the property
				// back sees the new value.
				this.OnPropertyChanged(value, "FullDranelixSportSurfaceCode");
			}
		}

		/// <summary>
		/// Gets or sets the SportSurfaceId.<br />Database Size: 9, Scale: 0, Allow Nulls: True, Label: Sport Surface ID
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Sport Surface ID",
			Description = "",
			Hint = "The unique number of the Surface record.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Sport Surface ID")]
		public virtual int? SportSurfaceId
		{
			get
			{
				return this._sportSurfaceId;
			}

			set
			{
				// Lifted int? equality treats null == null as equal, so clearing an already empty
				// ID is silent. Going from null to 0 does notify.
				if (value == this._sportSurfaceId)
					return;

				this._sportSurfaceId = value;
				this.OnPropertyChanged(value, "SportSurfaceId");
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
			Hint = "The Name of the Sports Surface.",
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
				// This equality guard keeps a repeated assignment, such as a two-way bound editor
				// writing back the same text, from raising a change notification.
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
			Hint = "Dranelix code for sport surface.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Dranelix Code")]
		public virtual DranelixSportSurfaceCode? DranelixCode
		{
			get
			{
				return this._dranelixCode;
			}

			set
			{
				// Nullable enum equality compares the underlying values, and null equals only
				// null.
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
			Hint = "Indicates if the Sports Surface is active.",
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
				// With bool? there are three distinct states. Moving between null and false
				// notifies just as moving between false and true does.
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
				// DateTime equality compares ticks only and ignores Kind. Replacing a Local value
				// with a Utc value that has the same ticks is treated as unchanged and raises no
				// notification.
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
				// This overrides the base member, so code that reads RowVersion through
				// EntityModelBase gets this field. Setting it notifies like any other property.
				if (value == this._rowVersion)
					return;

				this._rowVersion = value;
				this.OnPropertyChanged(value, "RowVersion");
			}
		}

		/// <summary>
		/// Gets or sets the UniqueNumber.<br />Alias for <see cref="SportSurfaceId"/>.
		/// </summary>
		public override int? UniqueNumber
		{
			// UniqueNumber has no field of its own. It always reads and writes SportSurfaceId, so
			// the two can never disagree.
			get
			{
				return this.SportSurfaceId;
			}

			set
			{
				// Setting this goes through the SportSurfaceId setter. The notification is
				// therefore raised under the name "SportSurfaceId", never "UniqueNumber", and an
				// equal value raises none.
				this.SportSurfaceId = value;
			}
		}

		/// <summary>
		/// Gets the FriendlyName for this entity.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				// Static, so it can be read without an instance. This text is for display, not a
				// table name.
				return "Sport Surface";
			}
		}

		/// <summary>
		/// Gets the EntityName for this entity (the name of the table).
		/// </summary>
		public static string EntityName
		{
			get
			{
				// Must match the table name, unlike FriendlyName, which holds a space.
				return "SportSurface";
			}
		}

		#endregion
	}
}
