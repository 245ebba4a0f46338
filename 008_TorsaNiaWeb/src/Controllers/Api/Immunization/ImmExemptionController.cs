/*
 * Adds immunization exemptions in bulk on top of the behaviour inherited from ImmControllerBase.
 * The AddMultiple endpoint takes one shared exemption model plus a list of exemption types and
 * checks that the current user may access the patient. It builds one ImmExemptionBLL per type with
 * the shared fields mapped in, then validates and saves them all in a single transaction. The
 * transaction factory is the only dependency this class adds; the entity factory, response maker
 * and restricted-access cache are inherited from the base class.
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
using System.Web.Http;
using System.Net.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Immunization
{
    public class ImmExemptionController : ImmControllerBase<ImmExemptionBLL, ImmExemptionModel>
    {
        private readonly ITransFactory transFactory;

        public ImmExemptionController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, 
            IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache, ITransFactory transFactory)
            : base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
        {
            this.transFactory = transFactory;
        }

        [HttpPost]
        [PrefAccess(PrefName.IMM_ImmunizationsVaccines_Add_Allow)]
        [Route("api/ImmExemption/AddMultiple")]
        public HttpResponseMessage Post(AddImmExemptionsModel addModel)
        {
            // Both the binder's ModelState and the model's own Validate must pass. A null
            // PatientId later skips the patient access check instead of rejecting the request.
            if(!this.ModelState.IsValid || !addModel.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, addModel, this.ModelState);
            }

            //  patient access check
            if(addModel.ExemptionModel.PatientId != null && !this.restrictedAccessCache.CurrentUserCanAccess2(addModel.ExemptionModel.PatientId.Value))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }

            //  put all the exemptions into a list
            var toSave = new System.Collections.Generic.List<ImmExemptionBLL>();
            // Each type yields its own entity. For example, two types give two exemptions that
            // match in every mapped field.
            addModel.ExemptionTypes.ForEach(type =>
            {
                var bll = this.entityFactory.Create<ImmExemptionBLL>();
                addModel.ExemptionModel.MapToEntity(bll);
                // TargetDisease is set after MapToEntity, so the per-type value wins over anything
                // the mapping copied.
                bll.TargetDisease = type;
                toSave.Add(bll);
            });


            //  save all the exemptions
            using(var trans = this.transFactory.CreateTrans())
            {
                foreach(var exemptionBLL in toSave)
                {
                    // Each entity is validated just before its save. The first failure returns
                    // before Commit, so saves made earlier in this request are never committed.
                    if(!exemptionBLL.Validate())
                        return responseMaker.CreateBadRequestResponse(Request, exemptionBLL, ModelState);

                    exemptionBLL.Save(trans);
                }

                trans.Commit();
            }

            // The response echoes every saved entity, one ImmExemptionModel per exemption type.
            return responseMaker.CreateOkResponse(Request, toSave.Select(x => new ImmExemptionModel(x)));
        }
    }
}
