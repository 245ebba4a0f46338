/*
 * Holds one row of immunization search results as change-notifying properties on ModelBase: ids,
 * immunization and encounter dates, descriptive text, note text and sign-off status. Each setter
 * compares the incoming value with its backing field and returns early when they are equal.
 * Otherwise it stores the value and calls OnPropertyChanged with the value and the property name.
 * No property carries Required or MaxLength rules, so any value, including null or very long text,
 * is stored as given.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
    ///The base class for ImmunizationFinderViewModel.
    /// </summary>
	public class ImmunizationFinderViewModelBase : ModelBase
	{

		#region private fields
		/// <summary>
		/// Every field starts as null. The three ids are nullable ints, so a missing id stays null
		/// rather than becoming 0.
		/// </summary>
		private System.Nullable<int> _immunizationId;

		private System.Nullable<int> _patientId;

		private System.Nullable<int> _orderingUserId;

		private System.Nullable<System.DateTime> _immunizationDate;

		private string _description;

		private string _code;

		private string _diagnoses;

		/// <summary>
		/// HasNote is backed by a string, not a bool. Whatever text is assigned is kept as is, and
		/// nothing here interprets it.
		/// </summary>
		private string _hasNote;

		private string _note;

		/// <summary>
		/// The encounter date is stored separately from the immunization date, and neither setter
		/// reads or updates the other.
		/// </summary>
		private System.Nullable<System.DateTime> _encounterDate;

		private string _signOffStatus;

		#endregion //private fields

		#region public properties
		///<summary>
		///ImmunizationId
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ImmunizationId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ImmunizationId")]
		public virtual System.Nullable<int> ImmunizationId
		{
			get { return _immunizationId; }
			set
			{
				// Lifted equality: null == null is true, so clearing an already cleared id raises
				// nothing. 0 and null are different values, so switching between them notifies.
				if (value == _immunizationId) return;
				_immunizationId = value;
				// The name literal must match the property name exactly for listeners keyed on it;
				// the same holds in every setter in this class.
				OnPropertyChanged(value, "ImmunizationId");
			}
		} // property ImmunizationId

		///<summary>
		///PatientId
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PatientId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PatientId")]
		public virtual System.Nullable<int> PatientId
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value, "PatientId");
			}
		} // property PatientId

		///<summary>
		///OrderingUserId
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "OrderingUserId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("OrderingUserId")]
		public virtual System.Nullable<int> OrderingUserId
		{
			get { return _orderingUserId; }
			set
			{
				if (value == _orderingUserId) return;
				_orderingUserId = value;
				OnPropertyChanged(value, "OrderingUserId");
			}
		} // property OrderingUserId

		///<summary>
		///Immunization Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Immunization Date")]
		public virtual System.Nullable<System.DateTime> ImmunizationDate
		{
			get { return _immunizationDate; }
			set
			{
				// DateTime equality compares ticks only, so the same instant assigned with a
				// different DateTimeKind is treated as unchanged.
				if (value == _immunizationDate) return;
				_immunizationDate = value;
				OnPropertyChanged(value, "ImmunizationDate");
			}
		} // property ImmunizationDate

		///<summary>
		///Description
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Description")]
		public virtual string Description
		{
			get { return _description; }
			set
			{
				// Strings compare by content. The same text assigned again raises nothing, but ""
				// over null counts as a change.
				if (value == _description) return;
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		} // property Description

		///<summary>
		///Code
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Code")]
		public virtual string Code
		{
			get { return _code; }
			set
			{
				if (value == _code) return;
				_code = value;
				OnPropertyChanged(value, "Code");
			}
		} // property Code

		///<summary>
		///The Diagnoses associated with the Immunization.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnoses", Description = "", Hint = "The Diagnoses associated with the Immunization.", ParentTable = "")]
		[DisplayName("Diagnoses")]
		public virtual string Diagnoses
		{
			get { return _diagnoses; }
			set
			{
				if (value == _diagnoses) return;
				_diagnoses = value;
				OnPropertyChanged(value, "Diagnoses");
			}
		} // property Diagnoses

		///<summary>
		///Whether the Immunization has Notes.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Notes", Description = "", Hint = "Whether the Immunization has Notes.", ParentTable = "")]
		[DisplayName("Notes")]
		public virtual string HasNote
		{
			get { return _hasNote; }
			set
			{
				// HasNote and Note are independent. Setting Note does not update HasNote, so the
				// two can disagree unless the caller sets both.
				if (value == _hasNote) return;
				_hasNote = value;
				OnPropertyChanged(value, "HasNote");
			}
		} // property HasNote

		///<summary>
		///Note
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get { return _note; }
			set
			{
				if (value == _note) return;
				_note = value;
				OnPropertyChanged(value, "Note");
			}
		} // property Note

		///<summary>
		///Encounter Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Date")]
		public virtual System.Nullable<System.DateTime> EncounterDate
		{
			get { return _encounterDate; }
			set
			{
				if (value == _encounterDate) return;
				_encounterDate = value;
				OnPropertyChanged(value, "EncounterDate");
			}
		} // property EncounterDate

		///<summary>
		///Information regarding the status of the signoff/cosign if any.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Signoff Status", Description = "Information regarding the status of the signoff/cosign if any.", Hint = "Information regarding the status of the signoff/cosign if any.", ParentTable = "")]
		[DisplayName("Signoff Status")]
		public virtual string SignOffStatus
		{
			get { return _signOffStatus; }
			set
			{
				// The sign-off status is free text with no length or value rules. It is stored
				// exactly as supplied.
				if (value == _signOffStatus) return;
				_signOffStatus = value;
				OnPropertyChanged(value, "SignOffStatus");
			}
		} // property SignOffStatus

		#endregion //public properties

	} // class ImmunizationFinderViewModelBase
} // namespace TorsaNia.UI.Code.Data
