/*
 * Handles immunization titers, replacing the inherited single-record POST with an AddMultiple
 * route. The new endpoint takes one shared titer model and a list of titer types, then checks
 * patient access. It creates one ImmTiterBLL per type with the shared values mapped in, then
 * validates and saves all of them inside one transaction before returning the saved records.
 */
#region Using Directives

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Web.Models.Immunization;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class ImmTiterController : ImmControllerBase<ImmTiterBLL, ImmTiterModel>
    {
        private readonly ITransFactory transFactory;

        public ImmTiterController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, 
            IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, ITransFactory transFactory)
            :base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
        {
            this.transFactory = transFactory;
        }

        /// <summary>
        /// The inherited single-record Post is overridden to always answer method-not-allowed, so
        /// that route no longer creates a titer.
        /// </summary>
        public override HttpResponseMessage Post(ImmTiterModel model)
        {
            return this.responseMaker.CreateMethodNotAllowedResponse(this.Request);
        }


        /// <summary>
        /// This overloads Post by parameter type. No verb attribute is present, so Web API's name
        /// convention treats the Post prefix as the POST verb on the AddMultiple route.
        /// </summary>
        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Add_Allow)]
        [Route("api/ImmTiter/AddMultiple")]
        public HttpResponseMessage Post(AddImmTitersModel model)
        {
            if(!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            //  patient access check
            if(model.TiterModel.PatientId != null && !this.restrictedAccessCache.CurrentUserCanAccess2(model.TiterModel.PatientId.Value))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            //  put all the titers into a list
            var toSave = new System.Collections.Generic.List<ImmTiterBLL>();
            // For example, three types produce three titers that share every mapped field and
            // differ only in TargetDisease, which is assigned after the mapping.
            model.TiterTypes.ForEach(type =>
            {
                var bll = this.entityFactory.Create<ImmTiterBLL>();
                model.TiterModel.MapToEntity(bll);
                bll.TargetDisease = type;
                toSave.Add(bll);
            });

            //  save all the Titers
            using(var trans = this.transFactory.CreateTrans())
            {
                foreach(var titerBLL in toSave)
                {
                    // The first invalid titer ends the loop with a bad request before Commit. Any
                    // titers already saved in this transaction are left uncommitted.
                    if(!titerBLL.Validate())
                        return responseMaker.CreateBadRequestResponse(Request, titerBLL, ModelState);

                    titerBLL.Save(trans);
                }

                trans.Commit();
            }

            return responseMaker.CreateOkResponse(Request, toSave.Select(x => new ImmTiterModel(x)));
        }
    }
}
