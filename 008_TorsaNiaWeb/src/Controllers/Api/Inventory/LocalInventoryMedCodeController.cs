using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Prefs;
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Medication;
using TorsaNia.Web.Models.Inventory;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Inventory {
    [PrefObjectAccess(typeof(LocalInventoryMedCodeBLL))]
    public class LocalInventoryMedCodeController : ApiPagedEntityControllerBase<LocalInventoryMedCodeBLL, LocalInventoryMedCodeModel, LocalInventoryMedCodeSearchArgs> {
        private readonly ITransFactory transFactory;
        private readonly MedicationFinderViewSvc medicationFinderViewSvc;
        private readonly LotChecker lotChecker;

        public LocalInventoryMedCodeController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper,
                        ITransFactory transFactory, MedicationFinderViewSvc medicationFinderViewSvc, LotChecker lotChecker, 
                        IHTTPResponseMaker responseMaker) 
                        : base(finder, entityFactory, saveHelper, responseMaker) {
            this.transFactory = transFactory;
            this.medicationFinderViewSvc = medicationFinderViewSvc;
            this.lotChecker = lotChecker;
        }
        
        /// <summary>
        /// Only the duplicate packaged medication error, matched on its exact message text, becomes
        /// a bad request; any other DravivelException is rethrown unchanged.
        /// </summary>
        protected override HttpResponseMessage Save(LocalInventoryMedCodeModel model, 
                LocalInventoryMedCodeBLL entity)
        {
            try {
                return base.Save(model, entity);
            }
            catch (DravivelException e) {
                if (e.Message == LocalInventoryMedCodeBLL.PackagedMedAlreadyAddedMsg)
                    return responseMaker.CreateBadRequestResponse(Request, e.Message);
                else
                    throw;
            }
        }

        /// <summary>
        /// Return whether there are dispensable meds for this code
        /// </summary>
        /// <param name="clinicalCodeId"></param>
        /// <returns></returns>
        [Route("api/LocalInventoryMedCode/{clinicalCodeId:int?}/hasLots")]
        [HttpGet]
        public HttpResponseMessage HasLots(int clinicalCodeId)
        {
            var localInvMedCode = finder.SafeLoad<LocalInventoryMedCodeBLL>(clinicalCodeId);
            if (localInvMedCode == null)
                return responseMaker.CreateNotFoundResponse<LocalInventoryMedCodeBLL>(Request, clinicalCodeId);

            // The result is true when at least one lot counts as dispensable, not merely when lots
            // exist.
            return responseMaker.CreateOkResponse(Request, localInvMedCode.GetDispensableLots().Count > 0);
        }

        /// <summary>
        /// Get the packaged medication (if any) for a barcode
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        [Route("api/LocalInventoryMedCode/Scan/{barcode}")]
        [HttpGet]
        public HttpResponseMessage Scan(string barcode) {
            // An unknown barcode still returns OK; whether a packaged medication was found is
            // carried inside the result model.
            var result = lotChecker.CheckLot(barcode);
            return responseMaker.CreateOkResponse(Request, new LotCheckerResultModel(result));
        }

        /// <summary>
        /// Create a new LocalInventoryMedCode for the code but don't save it.
        /// This is used when they don't want to use the local inventory from an existing code.
        /// </summary>
        /// <param name="medid"></param>
        /// <returns></returns>
        [HttpPost, Route("api/LocalInventoryMedCode/newcode/{medid}")]
        public HttpResponseMessage NewFromCode(int medid) {
            var views = medicationFinderViewSvc.Search(medid);
            // Both no match and several matches give not found, because a new code can only be
            // built from exactly one finder view.
            if (views == null || views.Count != 1)
                return responseMaker.CreateNotFoundResponse(Request, "MedFinderView", medid);
            var newLocalInventoryMedCodeEntity = entityFactory.Create<LocalInventoryMedCodeBLL>();
            var view = views[0];
            // The entity is filled from the view but not saved; the client must post it to persist
            // it.
            newLocalInventoryMedCodeEntity.SetPropertiesFromView(view);
            return responseMaker.CreateOkResponse(Request, NewModel(newLocalInventoryMedCodeEntity));
        }

        /// <summary>
        /// Create a new LocalInventoryMedCode using info from a packaged medication but don't save it.
        /// This is used when they don't want to use the local inventory from an existing code.
        /// </summary>
        /// <param name="pmid"></param>
        /// <returns></returns>
        [HttpPost, Route("api/LocalInventoryMedCode/newFromPackagedMed/{pmid}")]
        public HttpResponseMessage NewFromPackagedMed(string pmid) {
            MedicationFinderView view;
            try {
                // The lookup signals an unknown package id with a COMException, so its message
                // becomes the not-found response.
                view = medicationFinderViewSvc.LoadByPackageId(pmid);
            }
            catch(COMException e) {
                return responseMaker.CreateNotFoundResponse(Request, e.Message);
            }
            var localInventoryMedCodeBLL = entityFactory.Create<LocalInventoryMedCodeBLL>();
            localInventoryMedCodeBLL.SetPropertiesFromView(view);

            return responseMaker.CreateOkResponse(Request, NewModel(localInventoryMedCodeBLL));
        }

        /// <summary>
        /// Create a new LocalInventoryMedCode for an unknown med but don't save it.
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("api/LocalInventoryMedCode/newcode")]
        public HttpResponseMessage NewFromCode() {
            // An unsaved blank code for a medication that has no finder view, reached through the
            // parameterless newcode route.
            return responseMaker.CreateOkResponse(Request, NewModel(entityFactory.Create<LocalInventoryMedCodeBLL>())); 
        }

        /// <summary>
        /// Returns whether the LocalInventoryMedCode already has a packaged med with the given pmid
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        [Route("api/LocalInventoryMedCode/PmidAlreadyAdded/")]
        [HttpGet]
        public HttpResponseMessage PmidAlreadyAdded([FromUri]LocalInventoryAlreadyHasPmidArgs args) {
            // The package check needs a transaction, and the using block disposes it even when the
            // check throws.
            using (var trans = transFactory.CreateTrans()) {
                var alreadyAdded = LocalInventoryMedCodeBLL.IsPackageAlreadyAdded(trans, args.Pmid,
                    args.UniqueNumber, finder);
                return responseMaker.CreateOkResponse(Request, alreadyAdded);
            }       
        }

        protected override Predicate[] GetPreds(LocalInventoryMedCodeSearchArgs args) {
            var preds = new SearchHelper();

            // Description and code filters are added only when supplied, so an empty string
            // matches everything rather than only empty values.
            if (!string.IsNullOrEmpty(args.Description))
                preds.AddPredicate(new Predicate(LocalInventoryMedCodeBLLBase.Cols.Description, Operator.LIKE, args.Description));
            if (!string.IsNullOrEmpty(args.Code))
                preds.AddPredicate(new Predicate(LocalInventoryMedCodeBLLBase.Cols.Code, Operator.LIKE, args.Code));
            // The active filter is passed on unconditionally; how the helper treats an unset value
            // is decided inside SearchHelper.
            preds.AddPredicate(LocalInventoryMedCodeBLLBase.Cols.Active, args.Active);

            return preds.Predicates.ToArray();
        }

        protected override LocalInventoryMedCodeModel NewModel(LocalInventoryMedCodeBLL entity) {
            return new LocalInventoryMedCodeModel(entity);
        }
    }

}
