/*
 * Shows one inventory lot for allocation. It copies the lot's identity, stock, notes and expiry
 * from an LILotBLL, and looks up its location name once, at construction, through an
 * IEntityFinder. QtyAllocated is not set by the constructor and stays null until assigned.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LotAllocationModel : ModelBase
    {
        /// <summary>
        /// This field is set only in the constructor. It stays null when the lot has no location
        /// id, or when the parameterless constructor is used.
        /// </summary>
        readonly string location;

        public LotAllocationModel() { }

        public LotAllocationModel(LILotBLL lot, IEntityFinder finder)
        {
            LotId = lot.LiLotId;
            InventoryLocationId = lot.InventoryLocationId;
            RemainingUnits = lot.RemainingUnits;
            LotNumber = lot.LotNumber;
            AlternateLotNumber = lot.AlternateLotNumber;
            Note = lot.Note;
            ExpirationDate = lot.ExpirationDate;
            // The finder is used only when the lot has a location id, so a lot without one needs
            // no lookup.
            if (InventoryLocationId.HasValue)
            {
                location = finder.Load<InventoryLocationBLL>(InventoryLocationId.Value).Name;
            }
        }

        [PropertyDescription(Label = "LotId")]
        public int? LotId { get; set; }

        [PropertyDescription(Label = "Inventory Location Id")]
        public int? InventoryLocationId { get; set; }

        [PropertyDescription(Label = "Remaining Units", MaxLength = 8, Scale = 3)]
        public decimal? RemainingUnits { get; set; }

        [PropertyDescription(Label = "Lot Number")]
        public string LotNumber { get; set; }

        [PropertyDescription(Label = "Alternate Lot Number")]
        public string AlternateLotNumber { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "Expires")]
        public DateTime? ExpirationDate { get; set; }

        [PropertyDescription(Label = "Allocated", MaxLength = 8, Scale = 3)]
        public decimal? QtyAllocated { get; set; }

        /// <summary>
        /// InventoryLocation has no setter and returns only the captured name, so changing
        /// InventoryLocationId later does not change it.
        /// </summary>
        [PropertyDescription(Label = "Location", Description = "The location of this lot.", Hint = "The location of this lot.")]
        public string InventoryLocation => this.location;
    }
}
