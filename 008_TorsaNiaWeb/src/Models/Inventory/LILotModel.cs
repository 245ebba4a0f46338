/*
 * Edit model for a lot of local inventory. When saving, it copies thirteen lot values, ranging
 * from identifiers and dates to cost and unit counts, onto a LILotBLL.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class LILotModel : LILotModelBase
    {
        public LILotModel() : base()
        {
        }
        public LILotModel(LILotBLL lot) : base(lot)
        {
        }

        protected override void InternalMapToEntity(LILotBLL entity)
        {
            entity.Active = Active;
            entity.AlternateLotNumber = AlternateLotNumber;
            entity.Barcode = Barcode;
            entity.ClinicalCodeId = ClinicalCodeId;
            entity.Cost = Cost;
            entity.DateReceived = DateReceived;
            entity.ExpirationDate = ExpirationDate;
            entity.InventoryLocationId = InventoryLocationId;
            entity.LotNumber = LotNumber;
            entity.Note = Note;
            entity.RemainingUnits = RemainingUnits;
            entity.StartingUnits = StartingUnits;
            entity.Supplier = Supplier;
        }

        /// <summary>
        /// The new property hides the inherited AlternateLotNumber only to carry this description
        /// of an optional 100-character string. Both accessors forward to the base property, so
        /// there is one stored value. Code that reaches the model through its base type sees the
        /// inherited property and that property's attributes instead.
        /// </summary>
        [PropertyDescription(
            MaxLength = 100,
            LogicalFieldType = LogicalFieldType.String,
            Label = "Alternate Lot Number", 
            Hint = "The Alternate Medication Lot number.",
            Required = false,
            Scale = 0)]
        public new string AlternateLotNumber
        {
            get { return base.AlternateLotNumber; }
            set { base.AlternateLotNumber = value; }
        }
    }
}
