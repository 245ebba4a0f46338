/*
 * Web model for one division-access record; given a DivisionAccessBLL, the constructor copies its
 * matching properties in through Mapper, in the to-model direction.
 */
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class DivisionAccessModel : DivisionAccessModelBase
    {
        public DivisionAccessModel() { }

        public DivisionAccessModel(DivisionAccessBLL accessBLL)
        {
            Mapper.MapAll(this, accessBLL, MapDirection.ToModel);
        }
    }
}
