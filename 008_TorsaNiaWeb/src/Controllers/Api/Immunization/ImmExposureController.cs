/*
 * Exposes immunization exposure records through the endpoints inherited from ImmControllerBase,
 * adding nothing of its own. The constructor only forwards the finder, entity factory, save
 * helper, response maker and restricted-access cache to the base class.
 */
#region Using Directives

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Web.Models.Immunization;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class ImmExposureController : ImmControllerBase<ImmExposureBLL, ImmExposureModel>
    {
        public ImmExposureController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache)
            : base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
        {
            
        }
    }
}
