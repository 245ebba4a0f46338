/*
 * Pairs an import id with the list of shipment line items loaded for it. ImportId raises
 * ModelBase's change notification when it changes. LotShipments is a plain auto-property, so
 * replacing the list or adding items calls nothing.
 */
#nullable disable
using System.Collections.Generic;
using TorsaNia.UI.Code.Data.Inventory;

namespace TorsaNia.UI.Code.Data;

public partial class LotShipmentImportModelBase : ModelBase
{
	private int _importId;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ImportId", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("ImportId")]
	public virtual int ImportId
	{
		get
		{
			return _importId;
		}
		set
		{
			if (value != _importId)
			{
				_importId = value;
				OnPropertyChanged(value, "ImportId");
			}
		}
	}

	/// <summary>
	/// Starts as an empty list, so a fresh model can be enumerated without a null check unless null
	/// is assigned later.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Shipments", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Lot Shipments")]
	public virtual List<LotShipmentItemModel> LotShipments { get; set; } = new List<LotShipmentItemModel>();
}
