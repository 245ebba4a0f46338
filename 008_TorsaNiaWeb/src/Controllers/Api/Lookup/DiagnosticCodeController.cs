/*
 * Serves a read-only search API over diagnostic codes, with two extra GET routes: code folders
 * with their codes, and lookup by exact code. GetPreds overrides the base controller's filter
 * step. When the request names no code type, it builds the type filter from five clinical
 * preferences in prefMgr, and it always limits matches to searchable, active codes. The folder
 * route picks folders by division, using the request's ids or else the current user's access
 * divisions. Put, Post and Delete are overridden so that each returns method-not-allowed.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class DiagnosticCodeController : ApiPagedEntityControllerBase<DiagnosticCodeBLL, DiagnosticCodeModel, DiagnosticCodeSearchArgs>
    {
        /// <summary>
        /// Read only through GetCompoundCodeTypePred, so the code types searched can change with
        /// preferences without any change to the request.
        /// </summary>
        private readonly IPrefMgr prefMgr;
        /// <summary>
        /// Injected through the CurrentUser attribute and used only for its access divisions when a
        /// folder request names none.
        /// </summary>
        private readonly DravivelUserBLL currentUser;

        public DiagnosticCodeController(IEntityFinder finder, IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IPrefMgr prefMgr,
            [CurrentUser] DravivelUserBLL currentUser)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.prefMgr = prefMgr;
            this.currentUser = currentUser;
        }

        /// <summary>
        /// With CodeType unset and every preference off, the group has no clauses and is left out,
        /// so codes of all types match. A SearchField value outside the three cases adds no text
        /// filter, so SEARCHABLE and ACTIVE still limit the results.
        /// </summary>
        protected override Predicate[] GetPreds(DiagnosticCodeSearchArgs args)
        {
            List<Predicate> preds = new List<Predicate>();
            // Example: no CodeType with only the ICD9 and ICD10 preferences on gives one group of
            // two OR clauses, and CodeType set to ICD10 gives a single equality on the type column
            // instead.
            if (args.CodeType.HasValue == false)
            {
                Predicate compoundPred = GetCompoundCodeTypePred();
                if (compoundPred.Predicates.Count > 0)
                    preds.Add(compoundPred);
            }
            else
                preds.Add(new Predicate("DIAGNOSTIC_CODE_TYPE", Operator.Equal, (int)args.CodeType.Value));
            preds.Add(new Predicate("SEARCHABLE", Operator.Equal, 1));
            preds.Add(new Predicate("ACTIVE", Operator.Equal, 1));
            switch (args.SearchField)
            {
                case DiagnosticCodeSearchField.Code:
                    // Contains-match on the code: "250" becomes "%250%". A null SearchText
                    // concatenates to "%%", which places no limit on the code.
                    preds.Add(new Predicate("CODE", Operator.Like, "%" + args.SearchText + "%"));
                    break;

                case DiagnosticCodeSearchField.Description:
                    preds.AddRange(PredicateHelper.GetLikePredicates(args.SearchText, "DESCRIPTION"));
                    break;

                case DiagnosticCodeSearchField.ShortDescription:
                    preds.AddRange(PredicateHelper.GetLikePredicates(args.SearchText, "SHORT_DESCRIPTION"));
                    break;
            }
            return preds.ToArray();
        }

        /// <summary>
        /// Get CodeFolders where FolderType == Diagnosis (0)
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/DiagnosticCode/CodeFolder")]
        public HttpResponseMessage DiagCodeFolder([FromUri]DiagCodeFolderSearchArgs searchArgs)
        {
            // A request that fails validation gets a bad request that echoes the args back, and no
            // folder search is run.
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);

            //filter by divisionIds
            var codeFolderList = finder.Search<CodeFolderBLL>("", new Predicate("FOLDER_TYPE", Operator.Equal, (int)CodeFolderType.Diagnosis));

            // An empty DivisionIds list means the current user's divisions are used, so a caller
            // sees folders from all of those divisions by default.
            var divIds = searchArgs.DivisionIds.Any()
                    ? searchArgs.DivisionIds
                    : currentUser.UserAccessDivisions.Select(d => d.DivisionId.Value);
            // A folder is kept when ShouldShow is true for at least one of the division ids. Each
            // kept folder that holds diagnostic code items costs one more search, so the number of
            // queries grows with the number of folders.
            List<DiagCodeFolderModel> models = codeFolderList
                    .Where(f => divIds.Any(d => f.ShouldShow(d))).ToList()
                    .ConvertAll(folder =>
                    {
                        var dcfm = new DiagCodeFolderModel(folder);
                        List<int> diagCodeIds = folder.AllCodeFolderItems.Where(fi => fi.DiagnosticCodeId.HasValue).Select(s => s.DiagnosticCodeId.Value).ToList();
                        // Folder items without a DiagnosticCodeId are skipped, and a folder left
                        // with no ids is returned without running the InList search.
                        if (diagCodeIds.Count <= 0)
                            return dcfm;
                        var diagCodeIdPreds = new Predicate("DIAGNOSTIC_CODE_ID", Operator.InList, diagCodeIds);
                        finder.Search<DiagnosticCodeBLL>("", diagCodeIdPreds).ForEach(dc =>
                        {
                            DiagnosticCodeModel model = new DiagnosticCodeModel(dc);
                            dcfm.DiagnosticCodes.Add(model);
                        });
                        return dcfm;
                    });
            return responseMaker.CreateOkResponse(Request, models);
        }

        /// <summary>
        /// Find list of diagnosis with specified code (should only be 1 but can't guarantee)
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/DiagnosticCode/listFromCode/{code}")]
        public HttpResponseMessage ListFromCode([FromUri]string code)
        {
            // Exact match on CODE with no SEARCHABLE or ACTIVE filter, unlike GetPreds, so
            // inactive codes are found here. Matches are returned as entities, not
            // DiagnosticCodeModel.
            var list = finder.Search<DiagnosticCodeBLL>("", new Predicate("CODE", Operator.Equal, code));
            if (list.Count == 0)
                return responseMaker.CreateNotFoundResponse(this.Request, $"Could not find diagnosis with code {code}.");
            return responseMaker.CreateOkResponse(Request, list);
        }

        /// <summary>
        /// Each of the five preferences that is on adds one OR clause to the same enclosing
        /// predicate. With ICD10 and DSMI510 on, the group holds two clauses, so both types match.
        /// </summary>
        private Predicate GetCompoundCodeTypePred()
        {
            // first predicate so we have an enclosed predicate to add all our OR conditions to.
            Predicate diagCodePredicate = new Predicate(true);

            AddCodeTypePred(prefMgr.Clinical.IncludeICD9DiagnosticCodes, diagCodePredicate, DiagnosticCodeType.ICD9);
            AddCodeTypePred(prefMgr.Clinical.IncludeICD10DiagnosticCodes, diagCodePredicate, DiagnosticCodeType.ICD10);
            AddCodeTypePred(prefMgr.Clinical.IncludeDSMIVDiagnosticCodes, diagCodePredicate, DiagnosticCodeType.DSMIV);
            AddCodeTypePred(prefMgr.Clinical.IncludeDSMI59DiagnosticCodes, diagCodePredicate, DiagnosticCodeType.DSMI59);
            AddCodeTypePred(prefMgr.Clinical.IncludeDSMI510DiagnosticCodes, diagCodePredicate, DiagnosticCodeType.DSMI510);

            return diagCodePredicate;
        }

        /// <summary>
        /// A false flag leaves the group untouched, so an off preference adds nothing rather than
        /// an exclusion.
        /// </summary>
        private void AddCodeTypePred(bool shouldAdd, Predicate pred, DiagnosticCodeType diagnosticCodeType)
        {
            if (!shouldAdd)
                return;
            var p = new Predicate("DIAGNOSTIC_CODE_TYPE", Operator.Equal, (int)diagnosticCodeType, Connector.Or);
            pred.Predicates.Add(p);
        }

        protected override DiagnosticCodeModel NewModel(DiagnosticCodeBLL entity) => new DiagnosticCodeModel(entity);

        // for this controller, We do not want anyone to be Posting/Putting/Deleting on this controller.
        public override HttpResponseMessage Put(DiagnosticCodeModel model) => responseMaker.CreateMethodNotAllowedResponse(Request);
        public override HttpResponseMessage Post(DiagnosticCodeModel model) => responseMaker.CreateMethodNotAllowedResponse(Request);
        public override HttpResponseMessage Delete(int id) => responseMaker.CreateMethodNotAllowedResponse(Request);
    }
}
