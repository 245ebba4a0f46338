/*
 * Serves medication finder views over Web API: one lookup by med id, three searches (local
 * inventory, outside pharmacy, in-house), a package list and a grouping by code folder. Each
 * search and the package list are sorted by Description, and every result is wrapped in
 * MedicationFinderViewModel before the response maker builds the OK response. CodeFolder finds
 * folders of the type matching the requested medication type and keeps those shown for any
 * requested division. It then fills each folder through one of three helpers chosen by medication
 * type. Only the local inventory search opens a transaction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using Newtonsoft.Json;
using TorsaNia.Web.Models.Encounter.Medication;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Medication;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL.Util;
using Serilog;
using Serilog.Events;

namespace TorsaNia.Web.Controllers.Api.Medication {
    /// <summary>
    /// Handles API requests for MedicationFinderViewModel instances.
    /// </summary>
    public class MedicationFinderViewController : ApiController {
        /// <summary>
        /// Used only by FindLocalInventory, which creates a TransBLL per request and disposes it
        /// when the action returns.
        /// </summary>
        private readonly ITransFactory transFactory;
        private readonly SelveMex.Common.BLL.Medication.MedicationFinderViewSvc medicationFinderViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        /// <summary>
        /// Used by CodeFolder to query CodeFolderBLL entities by column predicates.
        /// </summary>
        private readonly IEntityFinder finder;

        public MedicationFinderViewController(ITransFactory transFactory, SelveMex.Common.BLL.Medication.MedicationFinderViewSvc medicationFinderViewSvc, IHTTPResponseMaker responseMaker, IEntityFinder finder) {
            this.transFactory = transFactory;
            this.medicationFinderViewSvc = medicationFinderViewSvc;
            this.responseMaker = responseMaker;
            this.finder = finder;
        }

        [HttpGet]
        [Route("api/MedicationFinderView/{medid}")]
        public HttpResponseMessage GetByMedId(int medid) {
            // Literal routes such as LocalInventory or InHouse take precedence over this parameter
            // route in attribute routing, so they do not bind here.
            var medicationFinderView = medicationFinderViewSvc.Load(medid);
            return responseMaker.CreateOkResponse(Request, new MedicationFinderViewModel(medicationFinderView));
        }
        #region Find Meds

        [HttpGet]
        [Route("api/MedicationFinderView/LocalInventory")]
        public HttpResponseMessage FindLocalInventory([FromUri] TorsaNia.Web.Models.Medication.LocalInventorySearchArgs args) {
            // Smart search is switched on for this endpoint only; the other two searches leave
            // that flag at its default.
            var searchArgs = new SelveMex.Common.BLL.Medication.LocalInventorySearchArgs {
                SearchText = args.SearchText,
                UseSmartSearchForSearchText = true,
                ClinicalCodeId = args.ClinicalCodeId,
            };
            // The using block disposes the transaction once the response is built, so the query
            // must not stay deferred past that point.
            using (TransBLL trans = transFactory.CreateTrans()) {
                // ToList runs the search while the transaction is still open; the Select on the
                // next line then works over this in-memory list, not over the transaction.
                var mFVs = medicationFinderViewSvc.Search(trans, searchArgs).OrderBy(m => m.Description).ToList();
                return responseMaker.CreateOkResponse(Request, mFVs.Select(v => new MedicationFinderViewModel(v)));
            }
        }

        [HttpGet]
        [Route("api/MedicationFinderView/OutsidePharmacy")]
        public HttpResponseMessage FindOutsidePharmacy([FromUri] TorsaNia.Web.Models.Medication.OutsidePharmacySearchArgs args) {
            // The web model's DrugType becomes the BLL Type, and IncludeDevices is passed through
            // unchanged.
            var searchArgs = new SelveMex.Common.BLL.Medication.OutsidePharmacySearchArgs {
                SearchText = args.SearchText,
                Type = args.DrugType,
                IncludeDevices = args.IncludeDevices
            };
            // This overload takes no transaction, unlike the local inventory search.
            var mFVs = medicationFinderViewSvc.Search(searchArgs).OrderBy(m => m.Description).ToList();
            return responseMaker.CreateOkResponse(Request, mFVs.Select(v => new MedicationFinderViewModel(v)));
        }

        [HttpGet]
        [Route("api/MedicationFinderView/InHouse")]
        public HttpResponseMessage FindInHousePharmacy([FromUri] TorsaNia.Web.Models.Medication.InHouseSearchArgs args) {
            var searchArgs = new SelveMex.Common.BLL.Medication.InHouseSearchArgs {
                SearchText = args.SearchText,
                SearchAll = args.SearchAll,
                ClinicalCodeId = args.ClinicalCodeId,
            };
            var mFVs = medicationFinderViewSvc.Search(searchArgs).OrderBy(m => m.Description).ToList();
            return responseMaker.CreateOkResponse(Request, mFVs.Select(v => new MedicationFinderViewModel(v)));
        }

        [HttpGet]
        [Route("api/MedicationFinderView/{medid:int}/Packages/")]
        public HttpResponseMessage FindPackages(int medid) {
            // Sorting is deferred: the ordered sequence and the Select are enumerated only when
            // the response content is serialized.
            var mFVs = medicationFinderViewSvc.GetPackages(medid).OrderBy(o => o.Description);
            return responseMaker.CreateOkResponse(Request, mFVs.Select(v => new MedicationFinderViewModel(v)));
        }

        [HttpGet]
        [Route("api/MedicationFinderView/CodeFolder")]
        public HttpResponseMessage CodeFolder([FromUri] MedicationViewCodeFolderSearchArgs searchArgs) {
            // Failed validation returns 400 with the submitted arguments as the body, before any
            // folder query runs.
            if (!searchArgs.Validate()) return responseMaker.CreateBadRequestResponse(Request, searchArgs);
            // Folders are filtered in the query by FOLDER_TYPE, which is set to the integer value
            // of the folder type that the service maps from the requested medication type.
            var folders =
                finder.Search<CodeFolderBLL>("CODE_FOLDER_ID", new[] {
                                                 new Predicate("FOLDER_TYPE", Operator.Equal, (int)SelveMex.Common.BLL.Medication.MedicationFinderViewSvc.ConvertToCodeFolderType(searchArgs.MedicationType))
                                             })
                    .Where(f => {
                               // A folder is kept when it should be shown for at least one
                               // requested division; an empty DivisionIds list makes Any false and
                               // drops every folder.
                               return searchArgs.DivisionIds.Any(d => f.ShouldShow(d));
                               })
                    .ToList();
            var mvcfms = folders
                .ConvertAll<MedicationViewCodeFolderModel>(folder => {
                                                          var mvcfm = new MedicationViewCodeFolderModel(folder);
                                                          List<SelveMex.Common.BLL.Medication.MedicationFinderView> mvcs;
                                                          // All folders in one request use the same helper,
                                                          // because the branch depends only on the request's
                                                          // MedicationType, not on the folder.
                                                          switch (searchArgs.MedicationType) {
                                                          case SelveMex.Common.BLL.MedicationType.InHouse:
                                                              mvcs = GetInHouseMeds(folder);
                                                              break;
                                                          case SelveMex.Common.BLL.MedicationType.Outside:
                                                              mvcs = GetOutsideMeds(folder);
                                                              break;
                                                          case SelveMex.Common.BLL.MedicationType.LocalInventory:
                                                              mvcs = GetLocalInventoryMeds(folder);
                                                              break;
                                                          default:
                                                              // Throwing inside ConvertAll aborts the whole
                                                              // request, including folders that were already
                                                              // converted.
                                                              throw new DravivelException($"Unexpected MedicationType {searchArgs.MedicationType}.");
                                                          }
                                                          // Each helper returns fresh domain views, which are
                                                          // wrapped one by one into the folder model's
                                                          // Medications collection.
                                                          mvcs.ForEach(mfv => mvcfm.Medications.Add(new MedicationFinderViewModel(mfv)));
                                                          return mvcfm;
                                                          });
            return responseMaker.CreateOkResponse(Request, mvcfms);
        }

        /// <summary>
        /// NonAction stops Web API from exposing this public helper as an endpoint.
        /// </summary>
        [NonAction]
        public List<SelveMex.Common.BLL.Medication.MedicationFinderView> GetInHouseMeds(CodeFolderBLL folder) {
            // Only in-house items count here; other item kinds in the same folder are ignored.
            var inHouseMeds = folder.AllCodeFolderItems.Where(i => i is InHouseMedCodeFolderItemBLL).Cast<InHouseMedCodeFolderItemBLL>().ToList();
            // Returning early also avoids running a search with an empty ClinicalCodeIds list.
            if (inHouseMeds.Count == 0) {
                return new List<SelveMex.Common.BLL.Medication.MedicationFinderView>();
            }
            List<SelveMex.Common.BLL.Medication.MedicationFinderView> meds = new List<SelveMex.Common.BLL.Medication.MedicationFinderView>();
            // Items with a Medid are loaded one at a time, each with its own Load call.
            foreach (InHouseMedCodeFolderItemBLL imedBLL in inHouseMeds.Where(m => m.Medid != null)) {
                SelveMex.Common.BLL.Medication.MedicationFinderView med = this.medicationFinderViewSvc.Load(imedBLL.Medid);
                med.CodeFolderName = folder.Name;
                med.MedicationType = MedicationType.InHouse;
                meds.Add(med);
            }
            var sArgs = new SelveMex.Common.BLL.Medication.InHouseSearchArgs();
            // The ?? 0 never applies, since nulls are filtered first; it only turns int? into int.
            // For example, items with codes 5, null and 7 give [5, 7].
            IEnumerable<int> ids = inHouseMeds.Where(m => m.ClinicalCodeId != null).Select(m => m.ClinicalCodeId ?? 0);
            List<int> result = new List<int>(ids);
            sArgs.ClinicalCodeIds.AddRange(result);
            // All clinical codes are searched in one call. These results are appended after the
            // Medid-loaded views with no de-duplication, so a med reached both ways appears twice.
            var clinicalCodeMeds = medicationFinderViewSvc.Search(sArgs);
            foreach (SelveMex.Common.BLL.Medication.MedicationFinderView med in clinicalCodeMeds) {
                med.CodeFolderName = folder.Name;
                med.MedicationType = MedicationType.InHouse;
                meds.Add(med);
            }
            return meds;
        }

        [NonAction]
        public List<SelveMex.Common.BLL.Medication.MedicationFinderView> GetOutsideMeds(CodeFolderBLL folder) {
            //Get all outside meds in the folder
            var outsideMeds = folder.AllCodeFolderItems.Where(i => i is OutsideMedCodeFolderItemBLL).ToList();

            //If there are no outside meds in this folder, return immediately
            if (outsideMeds.Count == 0) {
                // A fresh empty list lets the caller's ForEach run without a null check.
                return new List<SelveMex.Common.BLL.Medication.MedicationFinderView>();
            }
            
            //Cycle through all outside meds in the folder
            List<SelveMex.Common.BLL.Medication.MedicationFinderView> meds = new List<SelveMex.Common.BLL.Medication.MedicationFinderView>();
            // The Cast cannot fail because the list was filtered with an is check; unlike the
            // in-house path, Medid is not filtered for null here.
            foreach (OutsideMedCodeFolderItemBLL omedBLL in outsideMeds.Cast<OutsideMedCodeFolderItemBLL>()) {
                //Load the med
                SelveMex.Common.BLL.Medication.MedicationFinderView med = this.medicationFinderViewSvc.Load(omedBLL.Medid);
                //Set its folder name and type
                med.CodeFolderName = folder.Name;
                // Both fields are stamped on each loaded view so the model shows which folder and
                // source it came from.
                med.MedicationType = MedicationType.Outside;
                //Add it to list
                meds.Add(med);
            }
            return meds;
        }

        [NonAction]
        public List<SelveMex.Common.BLL.Medication.MedicationFinderView> GetLocalInventoryMeds(CodeFolderBLL folder) {
            // Clinical codes are taken from every item in the folder, whatever its kind; for
            // example, items with codes 3, null and 9 give [3, 9].
            List<int> localInventoryCodeIds = folder.AllCodeFolderItems.Where(fi => fi.ClinicalCodeId != null).Select(s => s.ClinicalCodeId ?? 0).ToList();
            // With no codes the search is skipped, and an empty list is returned instead.
            if (localInventoryCodeIds.Count > 0) {
                //Load LocalInventoryMeds for all CFIs with the sole clinical code
                var medicationFinderViewSvc = this.medicationFinderViewSvc;
                var searchArgs = new SelveMex.Common.BLL.Medication.LocalInventorySearchArgs {
                    ClinicalCodeIds = localInventoryCodeIds
                };
                // Unlike the other two helpers, this one returns the search results without
                // setting CodeFolderName or MedicationType on them.
                return medicationFinderViewSvc.Search(searchArgs);
            }
            return new List<SelveMex.Common.BLL.Medication.MedicationFinderView>();
        }
        #endregion
    }
}
