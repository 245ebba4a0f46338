/*
 * Edit model for a private note. Mapping back onto PrivateNoteBLL uses MapAll with no exclusions,
 * so any property added to this model is written to the entity as well.
 */
using SelveMex.Common.BLL.Patient.PrivateNote;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.PrivateNote
{
    [TypeScriptCodeGen]
    public class PrivateNoteModel : PrivateNoteModelBase
    {
        public PrivateNoteModel()
        { }

        public PrivateNoteModel(PrivateNoteBLL bllObj)
            : base(bllObj)
        { }

        protected override void InternalMapToEntity(PrivateNoteBLL entity)
        {
            // Map all properties by name
            Mapper.MapAll(this, entity, MapDirection.ToObject);
        }
    }
}
