/*
 * Pairs an IsLatest flag with an EncounterModel on a ModelBase subclass. IsLatest notifies through
 * OnPropertyChanged when it changes, while Encounter is an auto-property whose assignments raise
 * nothing.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class EnsureLatestResultModelBase : ModelBase
	{
		private bool _isLatest = default(bool);

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Latest", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Is Latest")]
		public virtual bool IsLatest
		{
			get
			{
				return _isLatest;
			}
			set
			{
				
				// On a new instance, setting false returns here because the field already starts
				// false.
				if(value == _isLatest)
				{
					return;
				}

				_isLatest = value;				
				OnPropertyChanged(value);
			
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Model", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Model")]
		public virtual TorsaNia.UI.Code.Data.Encounter.EncounterModel Encounter
		{
			// Auto-property with no equality check and no OnPropertyChanged call; it starts null.
			get; set;
		}
	}
}
