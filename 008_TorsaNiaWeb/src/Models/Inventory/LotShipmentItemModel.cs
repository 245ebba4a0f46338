/*
 * Represents one line of a lot shipment import, built from a LotShipmentItem. It takes the item's
 * code, description, message, ordered units, expiry, lot numbers, cost, and warning and error
 * flags. The constructor leaves UnitsReceived at 0 and LocationId null, so those two only get
 * values when assigned after construction.
 */
using SelveMex.Common.BLL.Inventory.Import;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LotShipmentItemModel : ModelBase
    {
        public LotShipmentItemModel() { }

        public LotShipmentItemModel(LotShipmentItem item)
        {
            Code = item.Code;
            Description = item.Description;
            Message = item.Message;
            Units = item.Units;
            Expires = item.Expires;
            LotNumber = item.LotNumber;
            AlternateLotNumber = item.AlternateLotNumber;
            Cost = item.Cost;
            // The clinical code comes from the matched local inventory med code. When the item has
            // none, ClinicalCodeId stays null rather than causing a failure.
            if(item.LocalInventoryMedCode != null)
            {
                ClinicalCodeId = item.LocalInventoryMedCode.ClinicalCodeId;
            }
            HasWarning = item.HasWarning;
            HasError = item.HasError;
        }

        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }

        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }

        [PropertyDescription(Label = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// Ordered units may be null, as copied from the item, while UnitsReceived below is a
        /// non-nullable decimal and reads 0 until set.
        /// </summary>
        [PropertyDescription(Label = "Ordered", MaxLength = 11, Scale = 3)]
        public decimal? Units { get; set; }

        [PropertyDescription(Label = "Received", MaxLength = 11, Scale = 3)]
        public decimal UnitsReceived { get; set; }

        [PropertyDescription(Label = "Expires", LogicalFieldType = LogicalFieldType.Date)]
        public DateTime? Expires { get; set; }

        [PropertyDescription(Label = "Lot Number")]
        public string LotNumber { get; set; }

        [PropertyDescription(Label = "Alternate Lot Number")]
        public string AlternateLotNumber { get; set; }

        [PropertyDescription(Label = "Cost", LogicalFieldType = LogicalFieldType.Decimal)]
        public decimal? Cost { get; set; }

        /// <summary>
        /// LocationId is not copied from the item, so it stays null until assigned.
        /// </summary>
        [PropertyDescription(Label = "Location")]
        public int? LocationId { get; set; }

        [PropertyDescription(Label = "Clinical Code Id")]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Has Warning")]
        public bool HasWarning { get; set; }

        [PropertyDescription(Label = "Has Error")]
        public bool HasError { get; set; }
    }
}
