/*
 * Backs the inventory import screens. Two GETs ask the user service client whether imports are
 * pending and list them. The rest work in pairs for each pending import, one pair for formulary
 * imports and one for lot shipments. Each Prepare call downloads the import's lines by id, parses
 * them and returns the importer's prepared rows as a preview. Each Complete call downloads and
 * parses again, prepares, imports, then marks the source complete under the current user's name,
 * so nothing carries over between the two calls. Every import endpoint logs any exception and
 * answers with a fixed bad-request message.
 */
using SelveMex.Common.BLL.Inventory.Import;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.BLL.User;
using Serilog;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Services.Client;

namespace TorsaNia.Web.Controllers.Api.Inventory
{
    public class LocalInventoryMedCodeImportController : ApiController
    {
        private readonly IPrefMgr prefMgr;
        private readonly FormularyImporter formularyImporter;
        private readonly DravivelUserBLL currentUser;
        private readonly LotShipmentImporter lotShipmentImporter;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ILogger logger;

        public LocalInventoryMedCodeImportController(
                IPrefMgr prefMgr,
                FormularyImporter formularyImporter,
                [CurrentUser] DravivelUserBLL currentUser,
                LotShipmentImporter lotShipmentImporter,
                IHTTPResponseMaker responseMaker,
                ILogger logger)
        {
            this.prefMgr = prefMgr;
            this.formularyImporter = formularyImporter;
            this.currentUser = currentUser;
            this.lotShipmentImporter = lotShipmentImporter;
            this.responseMaker = responseMaker;
            // Events from this logger carry this controller type as their source context.
            this.logger = logger.ForContext<LocalInventoryMedCodeImportController>();
        }

        [Route("api/LocalInventoryMedCode/Import/HasPendingImports/")]
        [HttpGet]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage HasPendingImports()
        {
            // A new client is made for each request from the preferences and disposed when the
            // using block ends.
            using (PharmedixUserServiceClient client = ClientSvcFactory.GetPharmedixUserClient(prefMgr))
                return responseMaker.CreateOkResponse(Request, client.HasPendingImports());
        }

        [Route("api/LocalInventoryMedCode/Import/PendingImports/")]
        [HttpGet]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage PendingImports()
        {
            // Rows are ordered by import type, then by creation date within each type, before
            // being wrapped as models.
            using (PharmedixUserServiceClient client = ClientSvcFactory.GetPharmedixUserClient(prefMgr))
                return responseMaker.CreateOkResponse(Request,
                    client.GetPendingImports()
                          .OrderBy(p => p.ImportType)
                          .ThenBy(p => p.CreateDate)
                          .Select(p => new PendingImportModel(p)));
        }

        [Route("api/LocalInventoryMedCode/Import/Formulary/{importId:int}/Prepare")]
        [HttpGet]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage PrepareFormulary(int importId)
        {
            try
            {
                // Constructing the source with the import id and preferences yields its Lines,
                // which the parser turns into items.
                var downloadedFormulary = new FormularyOnlineSource(importId, prefMgr);

                List<FormularyItem> items = new FormularyParser(downloadedFormulary.Lines).Parse();

                return responseMaker.CreateOkResponse(Request,
                    formularyImporter.Prepare(items)
                                     .Select(f => new FormularyItemModel(f)));
            }
            catch (Exception e)
            {
                logger.Error(e, "Error preparing formulary.");
                return responseMaker.CreateBadRequestResponse(Request, "Error preparing formulary");
            }
        }

        [Route("api/LocalInventoryMedCode/Import/Formulary/{importId:int}/Complete")]
        [HttpPost]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage CompleteFormularyImport(int importId)
        {
            try
            {
                var downloadedFormulary = new FormularyOnlineSource(importId, prefMgr);
                List<FormularyItem> items = new FormularyParser(downloadedFormulary.Lines).Parse();

                // Prepare runs on the parsed items before Import, in the same order as the preview
                // endpoint.
                formularyImporter.Prepare(items);
                formularyImporter.Import(items);

                // This line is reached only when Import returns without throwing, so a failed
                // import is never marked complete.
                downloadedFormulary.ImportComplete(currentUser.UserName);

                return responseMaker.CreateOkResponse(Request, (object)null);
            }
            catch (Exception e)
            {
                logger.Error(e, "Error completing formulary.");
                return responseMaker.CreateBadRequestResponse(Request, "Error importing formulary.");
            }
        }

        [Route("api/LocalInventoryMedCode/Import/Shipment/{importId:int}/Prepare")]
        [HttpGet]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage PrepareShipment(int importId)
        {
            try
            {
                // Follows the same download, parse and prepare flow as the formulary preview,
                // using the lot shipment source and parser.
                LotShipmentOnlineSource downloadedShipment = new LotShipmentOnlineSource(importId, prefMgr);
                List<LotShipmentItem> items = new LotShipmentsParser(downloadedShipment.Lines).Parse();

                return responseMaker.CreateOkResponse(Request, lotShipmentImporter.Prepare(items)
                                                                                  .Select(f => new LotShipmentItemModel(f)));
            }
            catch (Exception e)
            {
                logger.Error(e, "Error preparing shipment.");
                return responseMaker.CreateBadRequestResponse(Request, "Error preparing shipment.");
            }
        }

        [Route("api/LocalInventoryMedCode/Import/Shipment/{importId:int}/Complete")]
        [HttpPost]
        [PrefAccess(PrefName.URI_Import)]
        public HttpResponseMessage CompleteShipmentImport(LotShipmentImportModel model)
        {
            try
            {
                // The source is located by the posted model's ImportId.
                LotShipmentOnlineSource downloadedShipment = new LotShipmentOnlineSource(model.ImportId, prefMgr);
                List<LotShipmentItem> items = new LotShipmentsParser(downloadedShipment.Lines).Parse();

                List<LotShipmentItem> preparedItems = lotShipmentImporter.Prepare(items);
                // Update the items with the user-edited values from the UI.
                foreach (LotShipmentItemModel lsi in model.LotShipments.Where(l => l.UnitsReceived > 0))
                {
                    LotShipmentItemModel lsi1 = lsi;
                    List<LotShipmentItem> matchingItems =
                        preparedItems.Where(
                                      l =>
                                      l.LotNumber == lsi1.LotNumber
                                      && l.LocalInventoryMedCode != null
                                      && l.LocalInventoryMedCode.ClinicalCodeId == lsi1.ClinicalCodeId).ToList();
                    // No match or several matches throw, and the catch below turns that into a bad
                    // request. Nothing is imported and the source is not marked complete; for
                    // example, lot A1 with code 7 found twice fails as a duplicate.
                    if (matchingItems.Count == 0)
                        throw new DravivelException(string.Format("Could not find lot# {0} and clinical code id {1}.",
                                                                 lsi1.LotNumber, lsi1.ClinicalCodeId));
                    if (matchingItems.Count > 1)
                        throw new DravivelException("Duplicate lots found for lot # " + lsi1.LotNumber + ".");
                    LotShipmentItem item = matchingItems[0];
                    if (item != null)
                    {
                        // Overwrites the prepared item's units and location with the values edited
                        // in the UI.
                        item.UnitsReceived = lsi.UnitsReceived;
                        item.LocationId = lsi.LocationId;
                    }
                }

                // Import receives the parsed list after the prepare and edit steps above have run.
                lotShipmentImporter.Import(items);

                downloadedShipment.ImportComplete(currentUser.UserName);

                return responseMaker.CreateOkResponse(Request, (object)null);
            }
            catch (Exception e)
            {
                logger.Error(e, "Error importing formulary.");
                return responseMaker.CreateBadRequestResponse(Request, "Error importing formulary.");
            }
        }
    }
}
