/*
 * Edit model for a kit. It copies seven editable values back onto a KitBLL and exposes the date
 * the kit was assigned as a read-only value.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitModel : KitModelBase
    {
        public KitModel() : base()
        {
        }
        public KitModel(KitBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(KitBLL entity)
        {
            entity.KitTemplateId = KitTemplateId;
            entity.Name = Name;
            entity.Note = Note;
            entity.PatientId = PatientId;
            entity.Active = Active;
            entity.Discontinued = Discontinued;
            entity.BarCode = BarCode;
        }

        /// <summary>
        /// Computed from the wrapped entity rather than stored, so it has no setter and
        /// InternalMapToEntity cannot send it back. It is null when bllObj is null or holds no
        /// date.
        /// </summary>
        [PropertyDescription(
               MaxLength = -1,
               LogicalFieldType = LogicalFieldType.Date,
               Label = "Assigned Date",
               Hint = "Date Kit was assigned to patient.",
               Required = false,
               Scale = 0)]
        public DateTime? AssignedDate => this.bllObj?.AssignedDate;
    }
}
