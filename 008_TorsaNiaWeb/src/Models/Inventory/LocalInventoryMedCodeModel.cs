/*
 * Edit model for a local inventory medication code. InternalValidateAgainstEntity compares seven
 * identifying values with an entity. InternalMapToEntity first lets the base class map, then
 * copies the model's full set of values onto the LocalInventoryMedCodeBLL.
 */
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class LocalInventoryMedCodeModel : LocalInventoryMedCodeModelBase
    {
        public LocalInventoryMedCodeModel() : base()
        {
        }

        public LocalInventoryMedCodeModel(LocalInventoryMedCodeBLL code) : base(code)
        {
        }

        /// <summary>
        /// Returns true only when all seven values match. Strings compare by content, so two nulls
        /// count as equal, and &amp;&amp; stops at the first mismatch.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(LocalInventoryMedCodeBLL entity)
        {
            return 
                this.Pmid == entity.Pmid &&
                this.Medid == entity.Medid &&
                this.CodeSource == entity.CodeSource &&
                this.CodeType == entity.CodeType &&
                this.CustomMedication == entity.CustomMedication &&
                this.Description == entity.Description &&
                this.ShortDescription == entity.ShortDescription;
        }

        protected override void InternalMapToEntity(LocalInventoryMedCodeBLL entity)
        {
            // The base mapping runs first, so any value it sets that is also assigned below ends
            // up with the model's own value. Moving this call after the assignments would give the
            // base mapping the last word on any value both of them set.
            base.InternalMapToEntity(entity);

            entity.Active = this.Active;
            entity.Billable = this.Billable;
            entity.BursarCode = this.BursarCode;
            entity.Code = this.Code;
            entity.CodeFolderName = this.CodeFolderName;
            entity.CodeSource = this.CodeSource;
            entity.CodeType = this.CodeType;
            entity.Cost = this.Cost;
            entity.CustomMedication = this.CustomMedication;
            entity.DefaultDaysSupply = this.DefaultDaysSupply;
            entity.DefaultQuantity = this.DefaultQuantity;
            entity.DefaultRefills = this.DefaultRefills;
            entity.DefaultSig = this.DefaultSig;
            entity.Description = this.Description;
            entity.Fee = this.Fee;
            entity.InputCode = this.InputCode;
            entity.Labeler = this.Labeler;
            entity.Medid = this.Medid;
            entity.PackageSize = this.PackageSize;
            entity.PlaceOfServiceId = this.PlaceOfServiceId;
            entity.Pmid = this.Pmid;
            entity.ReorderPoint = this.ReorderPoint;
            entity.Restricted = this.Restricted;
            entity.RevenueCode = this.RevenueCode;
            entity.Rvus = this.Rvus;
            entity.Searchable = this.Searchable;
            entity.ShortDescription = this.ShortDescription;
            entity.ShowOnStatement = this.ShowOnStatement;
        }
    }
}
