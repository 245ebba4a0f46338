/*
 * Serves inventory lots over the Web API, and each lot belongs to a local inventory medication
 * code found by its clinical code id. Post and Put load that code first and answer not-found when
 * it is missing. Both then pass a new or loaded lot to ValidateAndSave, which checks the model,
 * copies it onto the entity, checks the entity and lets the injected LotSaver store it with the
 * code. NewLot returns an unsaved lot prefilled from a code, and GetPreds narrows the inherited
 * searches to one code.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Util;
using SelveMex.Common.BLL.Prefs;
using System;
using SelveMex.Common.BLL.Util;
using PN = SelveMex.Common.BLL.Prefs.PrefName;

namespace TorsaNia.Web.Controllers.Api.Inventory {
    [PrefObjectAccess(typeof(LocalInventoryMedCodeBLL))]
    public class LILotController : ApiPagedEntityControllerBase<LILotBLL, LILotModel, LILotSearchArgs> {
        private readonly LotSaver lotSaver;

        public LILotController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, 
                LotSaver lotSaver, IHTTPResponseMaker responseMaker) 
                : base(finder, entityFactory, saveHelper, responseMaker) {
            this.lotSaver = lotSaver;
        }

        
        public override HttpResponseMessage Post(LILotModel model) {
            var localInvMed = finder.SafeLoad<LocalInventoryMedCodeBLL>(model.ClinicalCodeId.Value);
            if (localInvMed == null)
                return responseMaker.CreateNotFoundResponse<LocalInventoryMedCodeBLL>(Request, 
                    model.ClinicalCodeId.Value);

            var lot = entityFactory.Create<LILotBLL>();
            // The lot is seeded from the code before the model is mapped onto it, so any field the
            // model sets overrides the value copied from the code.
            lot.InitFromCode(localInvMed);
            return ValidateAndSave(model, lot, localInvMed);
        }


        public override HttpResponseMessage Put(LILotModel model) {
            var localInvMed = finder.SafeLoad<LocalInventoryMedCodeBLL>(model.ClinicalCodeId.Value);
            if (localInvMed == null)
                return responseMaker.CreateNotFoundResponse<LocalInventoryMedCodeBLL>(Request,
                    model.ClinicalCodeId.Value);

            // The code is checked before the lot, so a request whose two ids are both unknown
            // reports the missing code.
            var lot = finder.SafeLoad<LILotBLL>(model.LiLotId.Value);
            if (lot == null)
                return responseMaker.CreateNotFoundResponse<LILotBLL>(Request, model.LiLotId.Value);

            return ValidateAndSave(model, lot, localInvMed);
        }

        private HttpResponseMessage ValidateAndSave(LILotModel model, LILotBLL entity, LocalInventoryMedCodeBLL localInvMed) {
            // Model binding errors and the model's own checks are rejected before MapToEntity
            // runs, so an invalid request never copies its values onto the entity.
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            model.MapToEntity(entity);
            if (!entity.Validate())
                return responseMaker.CreateBadRequestResponse(Request, entity);

            // Only a Success status yields an OK reply carrying the lot as a model; any other
            // status returns the saver's ErrorMsg as a bad request.
            var result = lotSaver.SaveLot(entity, localInvMed);
            if (result.Status == LotSaveResult.SaveStatus.Success)
                return responseMaker.CreateOkResponse(Request, NewModel(entity));
            else
                return responseMaker.CreateBadRequestResponse(Request, result.ErrorMsg);
        }

        /// <summary>
        /// Create a new Lot with info for the code but don't save it
        /// </summary>
        /// <param name="clinicalCodeId"></param>
        /// <returns></returns>
        [HttpPost, Route("api/LILot/NewLot/{clinicalCodeId:int?}"), PrefAccess(PN.InventoryMedication)]
        public HttpResponseMessage NewLot(int clinicalCodeId) {
            // Unlike Post and Put, the code is found by searching on CLINICAL_CODE_ID and taking
            // the first match; an empty result gives not-found.
            var code = finder.Search<LocalInventoryMedCodeBLL>("", new Predicate(CDCols.CLINICAL_CODE_ID, Operator.EQUAL, clinicalCodeId))
                .FirstOrDefault();

            if (code == null)
                return responseMaker.CreateNotFoundResponse<LocalInventoryMedCodeBLL>(Request, clinicalCodeId);

            // The lot is built straight from the code and never saved, so the reply serves only as
            // a starting point for a later Post.
            return responseMaker.CreateOkResponse(Request, NewModel(new LILotBLL(code)));
        }

        protected override LILotModel NewModel(LILotBLL entity) => new LILotModel(entity);

        protected override Predicate[] GetPreds(LILotSearchArgs args) {
            var preds = new System.Collections.Generic.List<Predicate>();
            // Every search is limited to one code's lots, because args.ClinicalCodeId is always
            // added as an equality filter.
            preds.Add(new Predicate(LILotBLLBase.Cols.ClinicalCodeId, Operator.EQUAL, args.ClinicalCodeId));
            return preds.ToArray();
        }


    }

}
