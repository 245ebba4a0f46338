#region Using Directives

using SelveMex.Common.BLL.DUR;
using EvmeTra.WebAPI.Common.Models;

#endregion

namespace TorsaNia.Web.Models.DUR
{
    public enum NoResultsIcon { Ok, Unknown }
}
