/*
 * Describes one item linked to a patient problem as bindable properties, each with a private field
 * and a setter that calls OnPropertyChanged only when the value changes. It derives from
 * ModelBase, not EntityModelBase, so it has no UniqueNumber or RowVersion of its own. Every
 * PropertyDescription marks its field as not required with MaxLength 0. No DataAnnotations
 * Required is applied, so none of these values blocks validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// An item (encounter, order, medication) linked to a patient problem.
	/// </summary>
	public class ProblemLinkedItemViewModelBase : ModelBase
	{
		private string _description;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Description")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// Returning on an equal value keeps repeated assignments from raising
				// notifications. For strings the check compares contents.
				if (value == _description)
					return;

				_description = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// LinkedItemDate carries the label "Date". LinkedItemCreateDate below is a separate value
		/// labelled "Create Date".
		/// </summary>
		private DateTime? _linkedItemDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Date")]
		public virtual DateTime? LinkedItemDate
		{
			get
			{
				return _linkedItemDate;
			}
			set
			{
				if (value == _linkedItemDate)
					return;

				_linkedItemDate = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Not nullable: a new instance holds the enum's default (zero) member until LinkedItemType
		/// is set, and setting that same member raises no notification.
		/// </summary>
		private ProblemLinkedItemType _linkedItemType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Linked Item Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Linked Item Type")]
		public virtual ProblemLinkedItemType LinkedItemType
		{
			get
			{
				return _linkedItemType;
			}
			set
			{
				if (value == _linkedItemType)
					return;

				_linkedItemType = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// ItemLinkId and LinkedItemId are two separate nullable ids, each stored and notified on
		/// its own. Setting one never changes the other.
		/// </summary>
		private int? _itemLinkId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Item Link Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Item Link Id")]
		public virtual int? ItemLinkId
		{
			get
			{
				return _itemLinkId;
			}
			set
			{
				if (value == _itemLinkId)
					return;

				_itemLinkId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _linkedItemId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Linked Item Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Linked Item Id")]
		public virtual int? LinkedItemId
		{
			get
			{
				return _linkedItemId;
			}
			set
			{
				if (value == _linkedItemId)
					return;

				_linkedItemId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// PatientProblemId holds the problem the item is tied to as a nullable id; null until
		/// assigned.
		/// </summary>
		private int? _patientProblemId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Problem Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Problem Id")]
		public virtual int? PatientProblemId
		{
			get
			{
				return _patientProblemId;
			}
			set
			{
				if (value == _patientProblemId)
					return;

				_patientProblemId = value;

				OnPropertyChanged(value);
			}
		}

		private string _note;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				if (value == _note)
					return;

				_note = value;

				OnPropertyChanged(value);
			}
		}

		private DateTime? _linkedItemCreateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? LinkedItemCreateDate
		{
			get
			{
				return _linkedItemCreateDate;
			}
			set
			{
				if (value == _linkedItemCreateDate)
					return;

				_linkedItemCreateDate = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// DivisionId follows the same pattern; a null here is stored like any other value.
		/// </summary>
		private int? _divisionId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Division Id")]
		public virtual int? DivisionId
		{
			get
			{
				return _divisionId;
			}
			set
			{
				if (value == _divisionId)
					return;

				_divisionId = value;

				OnPropertyChanged(value);
			}
		}

	}
}
