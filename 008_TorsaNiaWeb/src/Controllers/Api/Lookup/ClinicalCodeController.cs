/*
 * Serves lookup and search of clinical codes over HTTP. Get by id loads one combined
 * ClinicalCodeBLL, while the search action validates its arguments, builds predicates in GetPreds
 * and runs them against the entity type chosen by CodeType, paged or not. CodeFolder loads folders
 * of one folder type and keeps those visible to any requested division. It then expands each
 * folder into its clinical codes or, for patient health, its health resource views. Entities are
 * turned into models before the response maker wraps them.
 */
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Web.Models.HealthResource;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    /// <summary>
    /// This controller provides access to modality specific coding tables like ICD, Procedure, 
    /// Immunization, Radiology, and Lab codes, along with the combined ClinicalCode entities. It was put under the Lookup tag because it
    /// supports similar search functionality.
    /// </summary>
    public class ClinicalCodeController : ApiController
    {
        private readonly IEntityFinder finder;
        private readonly HealthResourceViewSvc healthResourceViewSvc;
        private readonly IHTTPResponseMaker responseMaker;

        public ClinicalCodeController(IEntityFinder finder, HealthResourceViewSvc healthResourceViewSvc, IHTTPResponseMaker responseMaker)
        {
            this.finder = finder;
            this.healthResourceViewSvc = healthResourceViewSvc;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get(int id)
        {
            // A missing id becomes the response maker's not-found response instead of an
            // exception.
            var entity = finder.SafeLoad<ClinicalCodeBLL>(id);
            if (entity == null)
                return responseMaker.CreateNotFoundResponse<ClinicalCodeBLL>(Request, id);
            return responseMaker.CreateOkResponse(Request, NewModel(entity));
        }

        [HttpGet]
        public HttpResponseMessage Get([FromUri]ClinicalCodeSearchArgs args)
        {
            // Invalid arguments return a bad-request response carrying the args, and no search
            // runs.
            if (!args.Validate())
                return responseMaker.CreateBadRequestResponse(Request, args);
            // The same predicate array is applied to whichever code entity CodeType selects, so
            // the column names used in GetPreds must exist for each of them.
            var preds = GetPreds(args);
            switch (args.CodeType)
            {
                case ClinicalCodeSearchType.Procedure:
                    // PagingRequested picks PagedSearch with the paging argument; otherwise every
                    // matching row comes back in sort order. ToList runs the search before the
                    // models are built, and NewModel accepting these entities means each code type
                    // converts to ClinicalCodeBLL.
                    var entities =
                        (args.PagingRequested
                            ? finder.PagedSearch<ProcedureCodeBLL>(args.GetSortExpression(), args.GetPagingArg(), preds)
                            : finder.Search<ProcedureCodeBLL>(args.GetSortExpression(), preds)).ToList();
                    return responseMaker.CreateOkResponse(Request, entities.Select(NewModel));
                case ClinicalCodeSearchType.Laboratory:
                    var labCodes =
                        (args.PagingRequested
                            ? finder.PagedSearch<LabCodeBLL>(args.GetSortExpression(), args.GetPagingArg(), preds)
                            : finder.Search<LabCodeBLL>(args.GetSortExpression(), preds)).ToList();
                    return responseMaker.CreateOkResponse(Request, labCodes.Select(NewModel));
                case ClinicalCodeSearchType.Immunization:
                    var immunizationCodes =
                        (args.PagingRequested
                            ? finder.PagedSearch<ImmunizationCodeBLL>(args.GetSortExpression(), args.GetPagingArg(), preds)
                            : finder.Search<ImmunizationCodeBLL>(args.GetSortExpression(), preds)).ToList();
                    return responseMaker.CreateOkResponse(Request, immunizationCodes.Select(NewModel));
                case ClinicalCodeSearchType.Radiology:
                    var radiologyCodes =
                        (args.PagingRequested
                            ? finder.PagedSearch<RadiologyCodeBLL>(args.GetSortExpression(), args.GetPagingArg(), preds)
                            : finder.Search<RadiologyCodeBLL>(args.GetSortExpression(), preds)).ToList();
                    return responseMaker.CreateOkResponse(Request, radiologyCodes.Select(NewModel));
            }

            // Any other CodeType, PatientHealth included, ends here with an exception rather than
            // a response.
            throw new DravivelException($"Unexpected CodeType {args.CodeType}.");
        }

        /// <summary>
        /// [NonAction] keeps Web API from exposing this public static method as an action.
        /// </summary>
        [NonAction]
        public static Predicate[] GetPreds(ClinicalCodeSearchArgs args)
        {
            // Every search is limited to rows with SEARCHABLE and ACTIVE equal to 1, and the
            // search-field predicate is added after them.
            var preds = new List<Predicate>();
            preds.Add(new Predicate("SEARCHABLE", Operator.Equal, 1));
            preds.Add(new Predicate("ACTIVE", Operator.Equal, 1));
            switch (args.SearchField)
            {
                case ClinicalCodeSearchField.Code:
                    // The code is matched as a substring: SearchText "12" becomes "%12%" and
                    // matches "A123". A null SearchText concatenates as empty, giving "%%".
                    preds.Add(new Predicate("CODE", Operator.Like, "%" + args.SearchText + "%"));
                    break;
                case ClinicalCodeSearchField.Description:
                    // Description, short description and input code go through
                    // PredicateHelper.GetLikePredicates instead of the single LIKE used for Code.
                    preds.AddRange(PredicateHelper.GetLikePredicates(args.SearchText, "DESCRIPTION"));
                    break;
                case ClinicalCodeSearchField.ShortDescription:
                    preds.AddRange(PredicateHelper.GetLikePredicates(args.SearchText, "SHORT_DESCRIPTION"));
                    break;
                case ClinicalCodeSearchField.InputCode:
                    preds.AddRange(PredicateHelper.GetLikePredicates(args.SearchText, "INPUT_CODE"));
                    break;
                default:
                    // An unknown SearchField throws rather than running an unfiltered search.
                    throw new DravivelException($"Unexpected ClinicalCodeSearchField {args.SearchField}.");
            }
            return preds.ToArray();
        }

        [HttpGet]
        [Route("api/ClinicalCode/CodeFolder")]
        [CoverageExclude]
        public HttpResponseMessage CodeFolder([FromUri] ClinicalCodeFolderSearchArgs searchArgs)
        {
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);
            // SearchTypeToCodeFolderType runs before the search, so an unsupported SearchType
            // throws here before any folders load. Folders are ordered by CODE_FOLDER_ID.
            var folders = finder.Search<CodeFolderBLL>("CODE_FOLDER_ID",
                new Predicate("FOLDER_TYPE", Operator.Equal, SearchTypeToCodeFolderType(searchArgs.SearchType)));
            // A folder is kept if ShouldShow is true for at least one requested division, so an
            // empty DivisionIds list leaves no folders.
            folders = folders.Where(f =>
                searchArgs.DivisionIds.Any(d => f.ShouldShow(d)))
                .ToList();

            switch (searchArgs.SearchType)
            {
                case ClinicalCodeSearchType.Immunization:
                case ClinicalCodeSearchType.Laboratory:
                case ClinicalCodeSearchType.Radiology:
                case ClinicalCodeSearchType.Procedure:
                    // Every folder yields a model, even one with no clinical code items. Its codes
                    // are fetched with one IN search over the collected ids, so a folder holding
                    // ids 7 and 9 issues a single search for both.
                    var ret = folders.ConvertAll(folder =>
                    {
                        var model = new ClinicalCodeFolderModel(folder);
                        var ccids =
                            folder.AllCodeFolderItems.Where(fi => fi.ClinicalCodeId != null).Select(
                                s => s.ClinicalCodeId.Value).ToList();
                        if (ccids.Count <= 0)
                            return model;
                        var p = new Predicate("CLINICAL_CODE_ID", Operator.In, ccids);
                        // Ids that match no clinical code are simply absent from model.Codes.
                        finder.Search<ClinicalCodeBLL>("", true, p).ForEach(dc =>
                        {
                            var m = NewModel(dc);
                            model.Codes.Add(m);
                        });

                        return model;
                    });
                    return responseMaker.CreateOkResponse(Request, ret);
                case ClinicalCodeSearchType.PatientHealth:
                    var hrRes = new List<CodeFolderModel>();
                    folders.ForEach(folder =>
                    {
                        var model = new ClinicalCodeFolderModel(folder);
                        // The is check filters before the cast, so only health resource items
                        // reach it; a null HealthResourceId still throws through Value.
                        var hrids =
                            folder.AllCodeFolderItems.Where(i => i is HealthResourceCodeFolderItemBLL)
                            .Select(i => ((HealthResourceCodeFolderItemBLL) i).HealthResourceId.Value).ToList();
                        // Unlike the code branch, a folder with no health resource items is left
                        // out of the response entirely.
                        if (hrids.Count <= 0)
                            return;
                        var hrs = healthResourceViewSvc.Search(true, null, null, null, hrids);
                        
                        hrs.ForEach(hr =>
                        {
                            // Each view takes its folder's name before being wrapped, so one
                            // resource listed in two folders appears twice with different names.
                            hr.CodeFolderName = folder.Name;
                            model.HealthResources.Add(new HealthResourceViewModel(hr));
                        });
                        hrRes.Add(model);
                    });
                    return responseMaker.CreateOkResponse(Request, hrRes);
            }

            throw new DravivelException($"Unexpected ClinicalCodeSearchType: {searchArgs.SearchType}");
        }

        /// <summary>
        /// Maps each search type to the FOLDER_TYPE value stored on code folders. It covers the
        /// same five types as CodeFolder's switch, and any other value throws.
        /// </summary>
        private int SearchTypeToCodeFolderType(ClinicalCodeSearchType searchType)
        {
            switch (searchType)
            {
                case ClinicalCodeSearchType.Immunization:
                    return 2;
                case ClinicalCodeSearchType.Laboratory:
                    return 3;
                case ClinicalCodeSearchType.Radiology:
                    return 4;
                case ClinicalCodeSearchType.Procedure:
                    return 1;
                    //patient health, is health resource code folder
                case ClinicalCodeSearchType.PatientHealth:
                    return 5;

            }
            throw new DravivelException($"Unexpected ClinicalCodeSearchType {searchType}.");
        }

        /// <summary>
        /// This is where a clinical code entity becomes its API model, both for Get by id and as
        /// the Select projection for every code type.
        /// </summary>
        private ClinicalCodeModel NewModel(ClinicalCodeBLL entity)
        {
            return new ClinicalCodeModel(entity);
        }
    }
}
