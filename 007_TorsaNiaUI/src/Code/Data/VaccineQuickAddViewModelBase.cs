/*
 * Carries the same vaccine type, custom type id and five date properties as
 * VaccineQuickAddModelBase, plus a text field for the vaccine, all on ModelBase with the same
 * compare, store, then notify setters. ImmVaccineTypeText and ImmVaccineType are stored
 * separately, so setting one leaves the other as it was. Any agreement between them has to be kept
 * by the code that assigns them. No validation attributes are present, so every property may be
 * null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class VaccineQuickAddViewModelBase : ModelBase
	{
		/// <summary>
		/// Null means no type is chosen. A repeated assignment of the same value returns before
		/// anything is stored or notified.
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
		/// Free text kept in its own field. It is compared with ordinal string equality, so
		/// changing only the letter case counts as a change and is notified.
		/// </summary>
		private string _immVaccineTypeText;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Vaccine", Description = "", Hint = "Vaccine to be applied", ParentTable = "")]
		[System.ComponentModel.DisplayName("Vaccine")]
		public virtual string ImmVaccineTypeText
		{
			get { return _immVaccineTypeText; }
			set
			{
				if (value == _immVaccineTypeText)
					return;

				_immVaccineTypeText = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Accepts null or any int, including 0, since no range or required rule is attached.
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
		/// Each date setter treats values with equal ticks as equal regardless of DateTime Kind.
		/// Relabelling a date from local to UTC at the same tick count is therefore ignored and
		/// raises no notification.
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

		/// <summary>
		/// The last of the five date slots, and nothing stops it from being set while earlier dates
		/// are empty.
		/// </summary>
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
