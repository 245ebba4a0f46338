/*
 * Groups the line items of one shipment import under its import id.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LotShipmentImportModel
    {
        /// <summary>
        /// Starting with an empty list lets callers add items straight away without checking for
        /// null.
        /// </summary>
        public LotShipmentImportModel()
        {
            LotShipments = new List<LotShipmentItemModel>();
        }
        [PropertyDescription(Label = "ImportId")]
        public int ImportId { get; set; }

        [PropertyDescription(Label = "Lot Shipments")]
        [TypeScriptCodeGenReference("LotShipmentItem", "./inventory/lotShipmentItem", true)]
        public List<LotShipmentItemModel> LotShipments { get; set; }        
    }
}
