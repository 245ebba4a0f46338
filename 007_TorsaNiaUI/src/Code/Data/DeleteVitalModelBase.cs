/*
 * Holds the three required values for deleting a vital as a bindable model: an encounter note id,
 * that note's row version string, and the vital id. Each setter returns early when the new value
 * equals the current one. Otherwise it stores the value and calls OnPropertyChanged with the value
 * and the property name. Repeated identical assignments therefore raise nothing.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data;
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

// This file is written once. You can add whatever you want here.

namespace TorsaNia.UI.Code.Data {
	public class DeleteVitalModelBase:ModelBase {

		#region Data Members
		public DeleteVitalModelBase():base() {}

		private Nullable<int>  _encounterNoteId; // Declaration

			/// <summary>
		/// EncounterNoteId : 
		/// </summary>

		[PropertyDescription(Required=true, MaxLength = 0, Scale = 0, LogicalFieldType=LogicalFieldType.None, Label="Encounter Note Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Encounter Note Id")]
    	[Required(ErrorMessage = "Encounter Note Id is required")]

public virtual Nullable<int>  EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			
			set
			{
				// Nullable equality: null equals null, so reassigning null is ignored, while null
				// versus 5 counts as a change.
				if(value == _encounterNoteId) {
         			return;
      	 		}

				_encounterNoteId = value;
	
				// The value is boxed to object before the call; a null int? boxes to a null
				// reference.
				OnPropertyChanged((object)value, "EncounterNoteId");
			}
		}





		private string _encounterNoteRowVersion; // Declaration

			/// <summary>
		/// EncounterNoteRowVersion : 
		/// </summary>

		[PropertyDescription(Required=true, MaxLength = 0, Scale = 0, LogicalFieldType=LogicalFieldType.None, Label="Row Version", Description="", Hint="", ParentTable="")]
		[DisplayName("Row Version")]
    	[Required(ErrorMessage = "Row Version is required")]

public virtual string  EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			
			set
			{
				// String == compares content, so an equal but separate string instance raises no
				// notification.
				if(value == _encounterNoteRowVersion) {
         			return;
      	 		}

				_encounterNoteRowVersion = value;
	
				OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}





		private Nullable<int>  _vitalId; // Declaration

			/// <summary>
		/// VitalId : 
		/// </summary>

		[PropertyDescription(Required=true, MaxLength = 0, Scale = 0, LogicalFieldType=LogicalFieldType.None, Label="Vital Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Vital Id")]
    	[Required(ErrorMessage = "Vital Id is required")]

public virtual Nullable<int>  VitalId
		{
			get
			{
				return _vitalId;
			}
			
			set
			{
				// Same nullable rule as EncounterNoteId: only a differing value or a null/non-null
				// switch proceeds.
				if(value == _vitalId) {
         			return;
      	 		}

				_vitalId = value;
	
				OnPropertyChanged((object)value, "VitalId");
			}
		}





    		#endregion
	}
}
