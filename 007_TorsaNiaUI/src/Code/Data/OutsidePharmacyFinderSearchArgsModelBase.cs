/*
 * Holds the criteria for a search of outside pharmacies: name, specialty, city, state id, zip and
 * interface id, which the remarks map to OutsidePharmacy columns. Every property follows one
 * pattern. The getter returns its private field. The setter compares the incoming value with that
 * field and returns early when they are equal, so ModelBase's OnPropertyChanged is called, with
 * the new value, only on an actual change.
 */
using TorsaNia.Shared;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class OutsidePharmacyFinderSearchArgsModelBase : ModelBase
	{
		/// <summary>
		/// No constructor assigns these fields, so each starts as null until its setter stores a
		/// value.
		/// </summary>
		private string _name;
		private OutsidePharmacySpecialty? _specialty;
		private string _city;
		private int? _stateId;
		private string _zip;
		private int? _interfaceId;

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.Name</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Name", ParentTable = "")]
		[DisplayName("Name")]
		public virtual string Name
		{ 
			get
			{
				return _name;
			}
			set
			{
				// String == compares text ordinally, so assigning an equal string instance raises
				// nothing, while null and "" count as different values.
				if (value == _name) 
					return;

				_name = value;
				// The field is written before the notification, so anything reacting to
				// OnPropertyChanged that reads Name already gets the new value.
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.Specialty</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Specialty", ParentTable = "")]
		[DisplayName("Specialty")]
		public virtual OutsidePharmacySpecialty? Specialty
		{ 
			get
			{
				return _specialty;
			}
			set
			{
				// Lifted equality on the nullable enum: null == null returns early, and null
				// versus any specialty value counts as a change.
				if (value == _specialty) 
					return;

				_specialty = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.City</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "City", ParentTable = "")]
		[DisplayName("City")]
		public virtual string City
		{ 
			get
			{
				return _city;
			}
			set
			{
				if (value == _city) 
					return;

				_city = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.State</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "State", ParentTable = "")]
		[DisplayName("State")]
		public virtual int? StateId
		{ 
			get
			{
				return _stateId;
			}
			set
			{
				// Setting 0 over null is a change here, because a nullable int with value 0 is not
				// equal to null.
				if (value == _stateId) 
					return;

				_stateId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.Zip</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Zip", ParentTable = "")]
		[DisplayName("Zip")]
		public virtual string Zip
		{ 
			get
			{
				return _zip;
			}
			set
			{
				// Zip is compared as plain text, so "01234" and "1234" are different and both
				// trigger a notification.
				if (value == _zip) 
					return;

				_zip = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		///<remarks>
		///<list type="table">
		///<listheader>Database Column</listheader>
		///<para>OutsidePharmacy.InterfaceId</para>
		///</list>
		///</remarks>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Hint = "", Description = "", Label = "Interface Id", ParentTable = "")]
		[DisplayName("Interface Id")]
		public virtual int? InterfaceId
		{ 
			get
			{
				return _interfaceId;
			}
			set
			{
				// Assigning the same interface id twice in a row notifies only once, for the first
				// assignment.
				if (value == _interfaceId) 
					return;

				_interfaceId = value;
				OnPropertyChanged(value);
			}
		}
	}
}
