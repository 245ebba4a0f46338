/*
 * Holds a vaccine type choice, an optional custom type id and five optional dates as
 * change-notifying properties on ModelBase. Each setter stores a changed value and then calls
 * OnPropertyChanged with it, and it skips both when the value equals the current one. No
 * DataAnnotations attributes are applied, so every property may stay null. Nothing here ties the
 * dates to each other or to the chosen type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class VaccineQuickAddModelBase : ModelBase
	{
		/// <summary>
		/// Null means no type is chosen. The class does not require either this or
		/// CustomVaccineTypeId to be set, and setting one leaves the other unchanged.
		/// </summary>
		private ImmVaccineType? _immVaccineType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Vaccine Type", Description = "", Hint = "Vaccine to be applied", ParentTable = "")]
		[System.ComponentModel.DisplayName("Vaccine Type")]
		public virtual ImmVaccineType? ImmVaccineType
		{
			get { return _immVaccineType; }
			set
			{
				if (value == _immVaccineType)
					return;

				_immVaccineType = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// A plain nullable int with no validation, so 0 or negative values are kept as given.
		/// </summary>
		private int? _customVaccineTypeId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Custom Vaccine Type", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Custom Vaccine Type")]
		public virtual int? CustomVaccineTypeId
		{
			get { return _customVaccineTypeId; }
			set
			{
				if (value == _customVaccineTypeId)
					return;

				_customVaccineTypeId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The five date properties are independent. Nothing checks that a later slot follows an
		/// earlier one or that unused slots stay empty, so Date 3 may be set while Date 2 is null.
		/// </summary>
		private DateTime? _vaccineDate1;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 1", Description = "", Hint = "The 1st Vaccination will be applied on this Date.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date 1")]
		public virtual DateTime? VaccineDate1
		{
			get { return _vaccineDate1; }
			set
			{
				if (value == _vaccineDate1)
					return;

				_vaccineDate1 = value;
				// Because the field is updated first, the value passed to OnPropertyChanged
				// matches what the getter now returns.
				OnPropertyChanged(value);
			}
		}

		private DateTime? _vaccineDate2;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 2", Description = "", Hint = "The 2nd Vaccination will be applied on this Date (If applicable).", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date 2")]
		public virtual DateTime? VaccineDate2
		{
			get { return _vaccineDate2; }
			set
			{
				if (value == _vaccineDate2)
					return;

				_vaccineDate2 = value;
				OnPropertyChanged(value);
			}
		}

		private DateTime? _vaccineDate3;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 3", Description = "", Hint = "The 3rd Vaccination will be applied on this Date (If applicable).", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date 3")]
		public virtual DateTime? VaccineDate3
		{
			get { return _vaccineDate3; }
			set
			{
				if (value == _vaccineDate3)
					return;

				_vaccineDate3 = value;
				OnPropertyChanged(value);
			}
		}

		private DateTime? _vaccineDate4;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 4", Description = "", Hint = "The 4th Vaccination will be applied on this Date (If applicable).", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date 4")]
		public virtual DateTime? VaccineDate4
		{
			get { return _vaccineDate4; }
			set
			{
				if (value == _vaccineDate4)
					return;

				_vaccineDate4 = value;
				OnPropertyChanged(value);
			}
		}

		private DateTime? _vaccineDate5;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date 5", Description = "", Hint = "The 5th Vaccination will be applied on this Date (If applicable).", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date 5")]
		public virtual DateTime? VaccineDate5
		{
			get { return _vaccineDate5; }
			set
			{
				if (value == _vaccineDate5)
					return;

				_vaccineDate5 = value;
				OnPropertyChanged(value);
			}
		}

	}
}
