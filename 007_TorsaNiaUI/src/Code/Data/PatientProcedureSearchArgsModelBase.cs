/*
 * Carries the arguments for a procedure search as bindable properties. Each setter returns early
 * on an equal value and otherwise stores it and calls OnPropertyChanged with the new value. Only
 * PatientId carries Required, so DataAnnotations validation rejects args whose PatientId is null
 * and nothing else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Search arguments for a patient's procedures, optionally of one encounter or injury.
	/// </summary>
	public class PatientProcedureSearchArgsModelBase : ModelBase
	{
		private int? _patientId;
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		[Required(ErrorMessage = "Patient Id is required")]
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

		/// <summary>
		/// Optional, and nothing here makes EncounterId and PatientInjuryId exclusive, so both may
		/// be set, or both left null, and validation still passes.
		/// </summary>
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

		private int? _patientInjuryId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Injury Id")]
		public virtual int? PatientInjuryId
		{
			get
			{
				return _patientInjuryId;
			}
			set
			{
				// Lifted equality lets null over null return early with no notification.
				if (value == _patientInjuryId)
					return;

				_patientInjuryId = value;

				OnPropertyChanged(value);
			}
		}

	}
}
