/*
 * Represents one line of an imported lot shipment: the clinical code and description, ordered and
 * received units, expiry, lot numbers, cost, location and clinical code ids, plus a message and
 * warning and error flags. Each property keeps a private field. Its setter forwards the new value
 * and the property name to ModelBase's OnPropertyChanged only when the value actually changes.
 * These setters keep the flags, message and numbers independent: none sets HasError from Message
 * or compares UnitsReceived with Units.
 */
#nullable disable
using System;

namespace TorsaNia.UI.Code.Data;

public partial class LotShipmentItemModelBase : ModelBase
{
	private string _code;

	private string _description;

	private string _message;

	/// <summary>
	/// Nullable, so an ordered amount can be absent, while _unitsReceived is a plain decimal that
	/// starts at 0.
	/// </summary>
	private decimal? _units;

	private decimal _unitsReceived;

	private DateTime? _expires;

	private string _lotNumber;

	private string _alternateLotNumber;

	private decimal? _cost;

	private int? _locationId;

	private int? _clinicalCodeId;

	private bool _hasWarning;

	private bool _hasError;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Code")]
	public virtual string Code
	{
		get
		{
			return _code;
		}
		set
		{
			if (!(value == _code))
			{
				_code = value;
				OnPropertyChanged(value, "Code");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Description")]
	public virtual string Description
	{
		get
		{
			return _description;
		}
		set
		{
			if (!(value == _description))
			{
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Message", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Message")]
	public virtual string Message
	{
		get
		{
			return _message;
		}
		set
		{
			if (!(value == _message))
			{
				_message = value;
				OnPropertyChanged(value, "Message");
			}
		}
	}

	/// <summary>
	/// Labelled "Ordered" though the property is Units; the literal passed on change is "Units".
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 11, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Ordered", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Ordered")]
	public virtual decimal? Units
	{
		get
		{
			return _units;
		}
		set
		{
			decimal? units = value;
			decimal? units2 = _units;
			// Decimal equality ignores scale, so 10 and 10.000 are equal and no notification
			// fires. Null to 0 still fires because HasValue differs.
			if (!(units.GetValueOrDefault() == units2.GetValueOrDefault() && units.HasValue == units2.HasValue))
			{
				_units = value;
				OnPropertyChanged(value, "Units");
			}
		}
	}

	/// <summary>
	/// MaxLength 11 and Scale 3 are descriptive only. The setter keeps any decimal as given,
	/// negatives included.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 11, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Received", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Received")]
	public virtual decimal UnitsReceived
	{
		get
		{
			return _unitsReceived;
		}
		set
		{
			// A non-nullable decimal can't be cleared. Resetting it means assigning 0, which
			// counts as a change only when the stored value isn't already 0.
			if (!(value == _unitsReceived))
			{
				_unitsReceived = value;
				OnPropertyChanged(value, "UnitsReceived");
			}
		}
	}

	/// <summary>
	/// DateOnly is a logical hint. The stored DateTime keeps whatever time of day it is given, so a
	/// value on the same day with a different time counts as a change.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Expires", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Expires")]
	public virtual DateTime? Expires
	{
		get
		{
			return _expires;
		}
		set
		{
			DateTime? expires = value;
			DateTime? expires2 = _expires;
			// Both null is equal, and one null is a change. Two values compare by ticks only, so a
			// Kind difference alone is ignored and the old Kind stays.
			if (!(expires.HasValue == expires2.HasValue && (!expires.HasValue || expires.GetValueOrDefault() == expires2.GetValueOrDefault())))
			{
				_expires = value;
				OnPropertyChanged(value, "Expires");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Number", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Lot Number")]
	public virtual string LotNumber
	{
		get
		{
			return _lotNumber;
		}
		set
		{
			// Lot numbers compare ordinally, so "A1" and "a1" are different values to this setter.
			if (!(value == _lotNumber))
			{
				_lotNumber = value;
				OnPropertyChanged(value, "LotNumber");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alternate Lot Number", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Alternate Lot Number")]
	public virtual string AlternateLotNumber
	{
		get
		{
			return _alternateLotNumber;
		}
		set
		{
			if (!(value == _alternateLotNumber))
			{
				_alternateLotNumber = value;
				OnPropertyChanged(value, "AlternateLotNumber");
			}
		}
	}

	/// <summary>
	/// Money is a logical hint for the field. The setter doesn't round, so 1.005 is stored as
	/// given.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.Money, Label = "Cost", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Cost")]
	public virtual decimal? Cost
	{
		get
		{
			return _cost;
		}
		set
		{
			decimal? cost = value;
			decimal? cost2 = _cost;
			if (!(cost.GetValueOrDefault() == cost2.GetValueOrDefault() && cost.HasValue == cost2.HasValue))
			{
				_cost = value;
				OnPropertyChanged(value, "Cost");
			}
		}
	}

	/// <summary>
	/// Labelled "Location" but holds an id; the name sent on change is "LocationId".
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Location")]
	public virtual int? LocationId
	{
		get
		{
			return _locationId;
		}
		set
		{
			int? locationId = value;
			int? locationId2 = _locationId;
			if (!(locationId.GetValueOrDefault() == locationId2.GetValueOrDefault() && locationId.HasValue == locationId2.HasValue))
			{
				_locationId = value;
				OnPropertyChanged(value, "LocationId");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Clinical Code Id")]
	public virtual int? ClinicalCodeId
	{
		get
		{
			return _clinicalCodeId;
		}
		set
		{
			int? clinicalCodeId = value;
			int? clinicalCodeId2 = _clinicalCodeId;
			if (!(clinicalCodeId.GetValueOrDefault() == clinicalCodeId2.GetValueOrDefault() && clinicalCodeId.HasValue == clinicalCodeId2.HasValue))
			{
				_clinicalCodeId = value;
				OnPropertyChanged(value, "ClinicalCodeId");
			}
		}
	}

	/// <summary>
	/// HasWarning and HasError are separate flags and can both be true at once. Each notifies only
	/// on its own change.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Warning", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Has Warning")]
	public virtual bool HasWarning
	{
		get
		{
			return _hasWarning;
		}
		set
		{
			if (value != _hasWarning)
			{
				_hasWarning = value;
				OnPropertyChanged(value, "HasWarning");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Error", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Has Error")]
	public virtual bool HasError
	{
		get
		{
			return _hasError;
		}
		set
		{
			if (value != _hasError)
			{
				_hasError = value;
				OnPropertyChanged(value, "HasError");
			}
		}
	}
}
