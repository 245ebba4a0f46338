// Stand-in for the framework's li lot record (LI_LOT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL
{
    /// <summary>The columns of LILotBLL.</summary>
    public abstract class LILotBLLBase : EntityBase
    {
        /// <summary>The names of the lot's columns.</summary>
        public static class Cols
        {
            public const string ClinicalCodeId = "CLINICAL_CODE_ID";
        }

        [PropertyDescription(FieldName = "LI_LOT_ID", Label = "LI Lot ID")] public int? LiLotId { get; set; }
        [PropertyDescription(FieldName = "STARTING_UNITS", Required = true, Label = "Starting Units")] public decimal? StartingUnits { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "REMAINING_UNITS", Required = true, Label = "Remaining Units")] public decimal? RemainingUnits { get; set; }
        [PropertyDescription(FieldName = "DATE_RECEIVED", Required = true, Label = "Received")] public DateTime? DateReceived { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Required = true, Label = "Expires")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "SUPPLIER", Required = true, MaxLength = 100, Label = "Supplier")] public string Supplier { get; set; }
        [PropertyDescription(FieldName = "LOT_NUMBER", Required = true, MaxLength = 100, Label = "Lot Number")] public string LotNumber { get; set; }
        [PropertyDescription(FieldName = "ALTERNATE_LOT_NUMBER", MaxLength = 100, Label = "Altername Lot Number")] public string AlternateLotNumber { get; set; }
        [PropertyDescription(FieldName = "IMM_FUNDING_SOURCE_ID", Label = "Imm Funding Source Id")] public int? ImmFundingSourceId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "BARCODE", MaxLength = 100, Label = "Barcode")] public string Barcode { get; set; }
        [PropertyDescription(FieldName = "COST", Label = "Cost")] public decimal? Cost { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "INVENTORY_LOCATION_ID", Label = "Location")] public int? InventoryLocationId { get; set; }
    }
}

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "LI_LOT", FriendlyName = "LI Lot")]
    public class LILotBLL : LILotBLLBase
    {
        public LILotBLL()
        {
        }

        /// <summary>A new lot of the code, not saved (made without the factory: give it a connection before saving).</summary>
        public LILotBLL(Lookup.LocalInventoryMedCodeBLL code)
        {
            ConnectionString = code.ConnectionString;
            InitFromCode(code);
        }

        /// <summary>Starts a lot of the code: received today, active, costing what the code costs.</summary>
        public void InitFromCode(Lookup.LocalInventoryMedCodeBLL code)
        {
            ClinicalCodeId = code.ClinicalCodeId;
            DateReceived = DateTime.Today;
            Cost = code.Cost;
            Active = true;
        }

    }
}
