/*
 * Holds one kit item record for the UI. Each item carries ids for its kit and a clinical code, sig
 * text, quantity, days supply, discontinuation fields and audit fields. Each setter stores a new
 * value only when it differs from the backing field, then hands the value to OnPropertyChanged
 * from EntityModelBase. Data annotations on the properties drive validation, and the
 * PropertyDescription attributes carry label, hint, length and scale settings. UniqueNumber maps
 * onto KitItemId, and two static names label the type.
 */
using TorsaNia.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class KitItemModelBase : EntityModelBase
	{
		/// <summary>
		/// This id is not marked Required, unlike KitId below, so a new item whose id is still null
		/// validates.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Item Id", Description = "", Hint = "The unique number of the Kit Item Record.")]
		[DisplayName("Kit Item Id")]
		public virtual int? KitItemId
		{
			get
			{
				return _kitItemId;
			}
			set
			{
				if(value == _kitItemId) return;
				_kitItemId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _kitItemId;

		/// <summary>
		/// Required makes a null kit id fail validation; any integer, including 0, passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "")]
		[DisplayName("Kit Id")]
		[Required(ErrorMessage = "Kit Id is required")]
		public virtual int? KitId
		{
			get
			{
				return _kitId;
			}
			set
			{
				if(value == _kitId) return;
				_kitId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _kitId;

		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "")]
		[DisplayName("Clinical Code Id")]
		[Required(ErrorMessage = "Clinical Code Id is required")]
		public virtual int? ClinicalCodeId
		{
			get
			{
				return _clinicalCodeId;
			}
			set
			{
				if(value == _clinicalCodeId) return;
				_clinicalCodeId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _clinicalCodeId;

		/// <summary>
		/// Required rejects null, empty and whitespace-only text. No MaxLength attribute is
		/// applied, so any non-blank length passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "", Hint = "Medication Sig.")]
		[DisplayName("Sig")]
		[Required(ErrorMessage = "Sig is required")]
		public virtual string Sig
		{
			get
			{
				return _sig;
			}
			set
			{
				if(value == _sig) return;
				_sig = value;
				OnPropertyChanged(value);
			}
		}
		private string _sig;

		/// <summary>
		/// Required on decimal? rejects only null, so 0 passes. No Range or precision attribute is
		/// applied, so a value such as 123456.7891 is not rejected by these annotations.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "", Hint = "The Quantity fo the Medication.")]
		[DisplayName("Quantity")]
		[Required(ErrorMessage = "Quantity is required")]
		public virtual decimal? Quantity
		{
			get
			{
				return _quantity;
			}
			set
			{
				// Decimal equality ignores trailing zeros. With 1.0 stored, assigning 1.00
				// compares equal and returns early, which leaves 1.0 and its scale in place and
				// sends no notification.
				if(value == _quantity) return;
				_quantity = value;
				OnPropertyChanged(value);
			}
		}
		private decimal? _quantity;

		/// <summary>
		/// Required rejects only null. There is no range attribute, so zero or negative days supply
		/// pass these annotations.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Supply", Description = "", Hint = "The Days Supply specified for the Medication Order.")]
		[DisplayName("Days Supply")]
		[Required(ErrorMessage = "Days Supply is required")]
		public virtual int? DaysSupply
		{
			get
			{
				return _daysSupply;
			}
			set
			{
				if(value == _daysSupply) return;
				_daysSupply = value;
				OnPropertyChanged(value);
			}
		}
		private int? _daysSupply;

		/// <summary>
		/// Required on bool? accepts false; only an unset value fails.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued", Description = "", Hint = "Discontinued")]
		[DisplayName("Discontinued")]
		[Required(ErrorMessage = "Discontinued is required")]
		public virtual bool? Discontinued
		{
			get
			{
				return _discontinued;
			}
			set
			{
				if(value == _discontinued) return;
				_discontinued = value;
				OnPropertyChanged(value);
			}
		}
		private bool? _discontinued;

		/// <summary>
		/// The reason is optional and has no length limit. It validates whether Discontinued is
		/// true or false, because nothing here ties the two together.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued Reason", Description = "", Hint = "Discontinued Reason")]
		[DisplayName("Discontinued Reason")]
		public virtual string DiscontinuedReason
		{
			get
			{
				return _discontinuedReason;
			}
			set
			{
				if(value == _discontinuedReason) return;
				_discontinuedReason = value;
				OnPropertyChanged(value);
			}
		}
		private string _discontinuedReason;

		/// <summary>
		/// The user audit fields check only the 60-character limit. Null passes, because MaxLength
		/// treats null as valid.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
				if(value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _createUser;

		/// <summary>
		/// The audit dates carry no validation attributes. Because the setter compares ticks only,
		/// a change of Kind alone is not stored.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
				if(value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _createDate;

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "")]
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
				if(value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _updateUser;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
				if(value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _updateDate;

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "")]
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
				if(value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _deleteUser;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
				if(value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _deleteDate;

		/// <summary>
		/// This override has its own backing field. Because the setter compares strings, an
		/// identical version string never triggers a notification.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if(value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
		private string _rowVersion;

		/// <summary>
		/// UniqueNumber delegates to KitItemId. A write of 7 lands in _kitItemId through
		/// KitItemId's setter and its change check, and a read returns whatever KitItemId holds,
		/// including null.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return KitItemId;
			}
			set
			{
				KitItemId = value;
			}
		}

		/// <summary>
		/// The friendly name contains a space and the entity name does not, so code that picks one
		/// or the other gets different text.
		/// </summary>
		public static string FriendlyName { get { return "Kit Item"; } }
		public static string EntityName { get { return "KitItem"; } }
	}
}
