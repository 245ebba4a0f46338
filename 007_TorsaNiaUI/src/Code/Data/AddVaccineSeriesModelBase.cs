/*
 * Holds a patient id and a list of vaccines to add in one step. PatientId reports its changes
 * through ModelBase, but the list does not.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{	
	/// <summary>
	/// Data entry class for the Immunization resource
	/// </summary>
	public class AddVaccineSeriesModelBase : ModelBase
	{
		#region members
		/// <summary>
		/// Null until assigned; the Required annotation on PatientId fails validation while it is
		/// null.
		/// </summary>
		private int? _patientId;
		#endregion
						
		#region properties
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",			
			ParentTable = "", 
			Required = true,
			Label = "Patient Id")]
		[DisplayName("Patient Id")]
		[Required(ErrorMessage = "Patient Id is required")]
		public virtual int? PatientId
		{
			get => _patientId;
			set
			{
				if (value == _patientId)
					return;
					
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
								
		/// <summary>
		/// Starts as an empty list, so a new instance never returns null, though the setter accepts
		/// null; adding items, removing them or replacing the list calls no OnPropertyChanged.
		/// </summary>
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Vaccines")]
		[DisplayName("Vaccines")]
		public virtual List<Immunization.VaccineQuickAddModel> Vaccines { get; set; } = new List<Immunization.VaccineQuickAddModel>();
		#endregion
	}
}
