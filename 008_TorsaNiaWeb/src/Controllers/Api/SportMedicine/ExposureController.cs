/*
 * Exposes exposure records through the generic entity controller base, which handles lookup and
 * saving, and supplies only the entity-to-model conversion.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SportsMedicine;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Snippet;
using TorsaNia.Web.Models.SportMedicine;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.SportMedicine
{
    [PrefObjectAccess(typeof(ExposureBLL))]
    public class ExposureController : ApiEntityControllerBase<ExposureBLL, ExposureModel>
    {
        public ExposureController(
            IEntityFinder finder,
            IEntityFactory factory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker
        )
            : base(finder, factory, saveHelper, responseMaker)
        {
        }

        /// <summary>
        /// Starts from an empty model and lets Mapper.MapAll copy every mapped field from the
        /// entity in the ToModel direction.
        /// </summary>
        protected override ExposureModel NewModel(ExposureBLL entity)
        {
            ExposureModel model = new ExposureModel();
            Mapper.MapAll(model, entity, MapDirection.ToModel);
            return model;
        }
    }
}
