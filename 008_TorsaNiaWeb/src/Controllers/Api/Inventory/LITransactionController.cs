/*
 * Adds quantity transactions to an inventory lot and lists a lot's transactions over the Web API.
 * Post loads the lot, then its local inventory medication code, and takes the lot instance from
 * the code's AllLots before building a new transaction. ValidateAndSave checks the model and the
 * transaction and asks the code to add it. It turns inventory errors into bad-request replies and
 * concurrency failures into edit-conflict replies. Get returns all transactions of one lot,
 * highest id first.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.BLL.Medication;
using TorsaNia.Web.Util;
using SelveMex.Common.Shared.Exceptions;
using EC = EvmeTra.WebAPI.Common.Util.Http.EditConflictSubCode;
using SelveMex.Common.BLL.Prefs;

namespace TorsaNia.Web.Controllers.Api.Inventory {
    [PrefObjectAccess(typeof(LocalInventoryMedCodeBLL))]
    public class LITransactionController : ApiController {
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;
        private readonly IHTTPResponseMaker responseMaker;

        public LITransactionController(IEntityFinder finder, IEntityFactory entityFactory,
                IHTTPResponseMaker responseMaker) {
            this.finder = finder;
            this.entityFactory = entityFactory;
            this.responseMaker = responseMaker;
        }

        [HttpPost]
        public HttpResponseMessage Post(LIAddTransactionModel model) {
            var lot = finder.SafeLoad<LILotBLL>(model.LILotId.Value);
            if (lot == null)
                return responseMaker.CreateNotFoundResponse<LILotBLL>(Request, model.LILotId.Value);

            var medCode = finder.Load<LocalInventoryMedCodeBLL>(lot.ClinicalCodeId.Value);
            // for the side effect of telling Entity framework to load the lots in the code.
            lot = medCode.AllLots.First(l => l.LiLotId == lot.LiLotId);
            var liTrans = entityFactory.Create<LITransactionBLL>();
            // Only the lot id is set here; quantity and description are copied from the model
            // after it passes validation.
            liTrans.LiLotId = lot.LiLotId;

            return ValidateAndSave(model, liTrans, medCode, lot);
        }

        private HttpResponseMessage ValidateAndSave(LIAddTransactionModel model, LITransactionBLL liTrans, 
                        LocalInventoryMedCodeBLL localInvMed, LILotBLL lotBLL) {
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

            liTrans.Quantity = model.Quantity;
            liTrans.Description = model.Description;
            if (!liTrans.Validate())
                return responseMaker.CreateBadRequestResponse(Request, liTrans);

            try {
                // The code, not the transaction, performs the add, and it receives the lot taken
                // from its own AllLots collection in Post.
                localInvMed.AddTransaction(lotBLL, liTrans);
                return responseMaker.CreateOkResponse(Request, NewModel(liTrans));
            }
            catch (InventoryException e) {
                // Inventory rule failures reach the client as their exception message in a
                // bad-request reply.
                return responseMaker.CreateBadRequestResponse(Request, e.Message);
            }
            catch (System.Data.DBConcurrencyException) {
                // A concurrency failure means the code changed after it was loaded; the client
                // gets an edit-conflict reply with the LocalCode sub-code and the code's entity
                // name.
                var message = "Cannot save because Medication Code was updated prior to your save.";
                return responseMaker.CreateEditConflictResponse(Request, message, EC.LocalCode, localInvMed?.GetEntityName());
            }
        }

        [HttpGet]
        public HttpResponseMessage Get([FromUri]LITransactionSearchArgs args) {
            // No paging is applied: every match is returned, sorted by LiTransactionId descending,
            // and each one is mapped to a model.
            var models = finder.Search<LITransactionBLL>("", GetPreds(args))
                .OrderByDescending(e => e.LiTransactionId)
                .Select(NewModel);
            return responseMaker.CreateOkResponse(Request, models);
        }

        protected Predicate[] GetPreds(LITransactionSearchArgs args) {
            var preds = new System.Collections.Generic.List<Predicate>();
            // Results are always limited to one lot through args.LILotId.
            preds.Add(new Predicate(LITransactionBLLBase.Cols.LiLotId, Operator.EQUAL, args.LILotId));
            return preds.ToArray();
        }

        protected LITransactionModel NewModel(LITransactionBLL entity) {
            return new LITransactionModel(entity);
        }
    }
}
