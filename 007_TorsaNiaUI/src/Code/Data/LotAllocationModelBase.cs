/*
 * Describes one lot's share in an allocation: ids for the lot and its inventory location, lot
 * numbers, a note, the expiry, the units remaining and the quantity allocated, plus the location's
 * text. Each property keeps a private backing field. Its setter passes the new value with the
 * property name to ModelBase's OnPropertyChanged only when the value differs, so reassigning an
 * equal value is silent. The setters don't relate QtyAllocated to RemainingUnits, so any
 * combination of the two is accepted.
 */
#nullable disable
using System;

namespace TorsaNia.UI.Code.Data;

public partial class LotAllocationModelBase : ModelBase
{
	private int? _lotId;

	private int? _inventoryLocationId;

	private decimal? _remainingUnits;

	private string _lotNumber;

	private string _alternateLotNumber;

	private string _note;

	private DateTime? _expirationDate;

	private decimal? _qtyAllocated;

	private string _inventoryLocation;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LotId", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("LotId")]
	public virtual int? LotId
	{
		get
		{
			return _lotId;
		}
		set
		{
			int? lotId = value;
			int? lotId2 = _lotId;
			// Null and 0 both yield 0 from GetValueOrDefault, so only the HasValue comparison
			// makes clearing a lot id of 0 count as a change.
			if (!(lotId.GetValueOrDefault() == lotId2.GetValueOrDefault() && lotId.HasValue == lotId2.HasValue))
			{
				_lotId = value;
				OnPropertyChanged(value, "LotId");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inventory Location Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Inventory Location Id")]
	public virtual int? InventoryLocationId
	{
		get
		{
			return _inventoryLocationId;
		}
		set
		{
			int? inventoryLocationId = value;
			int? inventoryLocationId2 = _inventoryLocationId;
			if (!(inventoryLocationId.GetValueOrDefault() == inventoryLocationId2.GetValueOrDefault() && inventoryLocationId.HasValue == inventoryLocationId2.HasValue))
			{
				_inventoryLocationId = value;
				OnPropertyChanged(value, "InventoryLocationId");
			}
		}
	}

	/// <summary>
	/// Scale 3 in the attribute is metadata only. The setter neither rounds nor checks digits, so
	/// 1.23456 is stored as given.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Remaining Units", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Remaining Units")]
	public virtual decimal? RemainingUnits
	{
		get
		{
			return _remainingUnits;
		}
		set
		{
			decimal? remainingUnits = value;
			decimal? remainingUnits2 = _remainingUnits;
			// Decimal == ignores trailing zeros, so with 2.5 stored, assigning 2.50 is no change:
			// the field keeps 2.5 and no notification goes out.
			if (!(remainingUnits.GetValueOrDefault() == remainingUnits2.GetValueOrDefault() && remainingUnits.HasValue == remainingUnits2.HasValue))
			{
				_remainingUnits = value;
				OnPropertyChanged(value, "RemainingUnits");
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
			// The comparison is ordinal, so case or whitespace differences count as changes, and
			// null differs from "".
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

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Note")]
	public virtual string Note
	{
		get
		{
			return _note;
		}
		set
		{
			if (!(value == _note))
			{
				_note = value;
				OnPropertyChanged(value, "Note");
			}
		}
	}

	/// <summary>
	/// The label "Expires" is only the displayed text; the name passed on change stays
	/// "ExpirationDate".
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expires", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Expires")]
	public virtual DateTime? ExpirationDate
	{
		get
		{
			return _expirationDate;
		}
		set
		{
			DateTime? expirationDate = value;
			DateTime? expirationDate2 = _expirationDate;
			// Unlike the int? setters, this checks HasValue first and compares dates only when
			// both have one. DateTime equality compares ticks and ignores Kind, so the same ticks
			// marked Utc instead of Local count as no change and the old Kind is kept.
			if (!(expirationDate.HasValue == expirationDate2.HasValue && (!expirationDate.HasValue || expirationDate.GetValueOrDefault() == expirationDate2.GetValueOrDefault())))
			{
				_expirationDate = value;
				OnPropertyChanged(value, "ExpirationDate");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Allocated", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Allocated")]
	public virtual decimal? QtyAllocated
	{
		get
		{
			return _qtyAllocated;
		}
		set
		{
			decimal? qtyAllocated = value;
			decimal? qtyAllocated2 = _qtyAllocated;
			// Same rule as RemainingUnits: 3 and 3.000 are equal, while a move from null to 0
			// still raises a change through HasValue.
			if (!(qtyAllocated.GetValueOrDefault() == qtyAllocated2.GetValueOrDefault() && qtyAllocated.HasValue == qtyAllocated2.HasValue))
			{
				_qtyAllocated = value;
				OnPropertyChanged(value, "QtyAllocated");
			}
		}
	}

	/// <summary>
	/// This text is set on its own and isn't derived from InventoryLocationId, so the two can
	/// disagree.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "The location of this lot.", Hint = "The location of this lot.", ParentTable = "")]
	[System.ComponentModel.DisplayName("Location")]
	public virtual string InventoryLocation
	{
		get
		{
			return _inventoryLocation;
		}
		set
		{
			if (!(value == _inventoryLocation))
			{
				_inventoryLocation = value;
				OnPropertyChanged(value, "InventoryLocation");
			}
		}
	}
}
