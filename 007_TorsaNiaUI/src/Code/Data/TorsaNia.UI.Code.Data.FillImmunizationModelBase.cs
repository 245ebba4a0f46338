namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Provides the Model for manipulating the data on Fill Immunization.
	/// </summary>
	public class FillImmunizationModelBase : ModelBase
	{
		/// <summary>
		/// Nullable so a new request can exist before an immunization is chosen; the Required
		/// attribute makes null fail validation rather than the setter.
		/// </summary>
		private int? _immunizationId;

		/// <summary>
		/// Get/set the Immunization Id.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Immunization Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Immunization Id is required")]
		public virtual int? ImmunizationId
		{
			get { return _immunizationId; }
			set
			{
				// Equal values return early, so setting the current value again raises no change
				// notice and listeners never see a false edit.
				if ( value == _immunizationId ) return; 
				_immunizationId = value;
				OnPropertyChanged(value, "ImmunizationId");
				
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the Lot/NDC to associate with the items to be allocated.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Allocation", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Lot Allocation")]
		public virtual Encounter.Medications.LotAllocationModel LotAllocation { get; set; }
	}
}
