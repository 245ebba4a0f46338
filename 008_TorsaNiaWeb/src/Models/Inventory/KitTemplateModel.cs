/*
 * Edit model for a kit template. Saving copies only the name, the active flag and the note onto
 * the KitTemplateBLL, leaving its other values as they were.
 */
using SelveMex.Common.BLL.Inventory;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitTemplateModel : KitTemplateModelBase
    {
        public KitTemplateModel() : base()
        {
        }
        public KitTemplateModel(KitTemplateBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(KitTemplateBLL entity)
        {
            entity.Name = Name;
            entity.Active = Active;
            entity.Note = Note;
        }
    }
}
