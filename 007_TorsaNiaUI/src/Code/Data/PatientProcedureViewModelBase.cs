/*
 * Holds one procedure row as bindable properties: its encounter, provider name, code, units,
 * modifiers, note flag, orderer and sign-off status. Each setter returns early on an equal value
 * and otherwise stores it and calls OnPropertyChanged with the new value. It derives from
 * ModelBase and carries no Required attribute. No property is computed from another; each holds
 * only what is assigned to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Read-only row of a patient's procedure with its encounter.
	/// </summary>
	public class PatientProcedureViewModelBase : ModelBase
	{
		/// <summary>
		/// Starts null; there is no UniqueNumber alias, so this ID is only a plain property.
		/// </summary>
		private int? _procedureId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Procedure Id")]
		public virtual int? ProcedureId
		{
			get
			{
				return _procedureId;
			}
			set
			{
				if (value == _procedureId)
					return;

				_procedureId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _patientId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{
				if (value == _patientId)
					return;

				_patientId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _encounterId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Id")]
		public virtual int? EncounterId
		{
			get
			{
				return _encounterId;
			}
			set
			{
				if (value == _encounterId)
					return;

				_encounterId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Kept as DateTime?, unlike the string date on the family-history model, so null stands
		/// for no date set.
		/// </summary>
		private DateTime? _encounterDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Date")]
		public virtual DateTime? EncounterDate
		{
			get
			{
				return _encounterDate;
			}
			set
			{
				if (value == _encounterDate)
					return;

				_encounterDate = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Display text only; the provider's ID is not kept on this row.
		/// </summary>
		private string _encounterProviderDisplayName;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Provider")]
		public virtual string EncounterProviderDisplayName
		{
			get
			{
				return _encounterProviderDisplayName;
			}
			set
			{
				if (value == _encounterProviderDisplayName)
					return;

				_encounterProviderDisplayName = value;

				OnPropertyChanged(value);
			}
		}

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
				if (value == _description)
					return;

				_description = value;

				OnPropertyChanged(value);
			}
		}

		private string _code;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Code")]
		public virtual string Code
		{
			get
			{
				return _code;
			}
			set
			{
				if (value == _code)
					return;

				_code = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Null and 0 are distinct here: the lifted == check treats a change from null to 0 as real
		/// and raises a notification.
		/// </summary>
		private int? _units;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Units")]
		public virtual int? Units
		{
			get
			{
				return _units;
			}
			set
			{
				if (value == _units)
					return;

				_units = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Held as one string; this class neither splits nor checks the modifiers.
		/// </summary>
		private string _modifiers;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Modifiers")]
		public virtual string Modifiers
		{
			get
			{
				return _modifiers;
			}
			set
			{
				if (value == _modifiers)
					return;

				_modifiers = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// A plain bool, not bool?, so it starts false and is never null, and assigning false to a
		/// new row returns early with no notification.
		/// </summary>
		private bool _hasNote;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note")]
		public virtual bool HasNote
		{
			get
			{
				return _hasNote;
			}
			set
			{
				if (value == _hasNote)
					return;

				_hasNote = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Display name only; no user ID is kept for the orderer.
		/// </summary>
		private string _orderUserDisplayName;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordered By", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Ordered By")]
		public virtual string OrderUserDisplayName
		{
			get
			{
				return _orderUserDisplayName;
			}
			set
			{
				if (value == _orderUserDisplayName)
					return;

				_orderUserDisplayName = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// A string rather than an enum, so any text can be stored and no set of states is enforced
		/// here.
		/// </summary>
		private string _signOffStatus;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sign Off Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Sign Off Status")]
		public virtual string SignOffStatus
		{
			get
			{
				return _signOffStatus;
			}
			set
			{
				if (value == _signOffStatus)
					return;

				_signOffStatus = value;

				OnPropertyChanged(value);
			}
		}

	}
}
