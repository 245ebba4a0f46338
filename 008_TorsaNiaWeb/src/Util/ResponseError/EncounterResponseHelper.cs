/*
 * Turns EncounterResponse results into HTTP responses. Each response method first checks HasError
 * and, if it is set, hands the error to ResponseErrorAdapter. Otherwise it builds an OK response
 * through IHTTPResponseMaker holding either an EncounterModel, no body, or an encounter together
 * with its deferred code actions. NewModel is the shared step that builds the EncounterModel from
 * the ChartNoteView preference, the chart note transformer and the request's virtual path root.
 */
using System.Collections.Generic;
using System.Net.Http;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Encounter.Forms;
using TorsaNia.Web.Models.Encounter;
using TorsaNia.Web.Models.Encounter.Forms;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Util.ResponseError
{
    public class EncounterResponseHelper
    {
        private readonly IPrefMgr prefMgr;
        private readonly ChartNoteTransformer chartNoteTransformer;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IHTTPResponseMaker responseMaker;

        public EncounterResponseHelper(IPrefMgr prefMgr, ChartNoteTransformer chartNoteTransformer,
            ResponseErrorAdapter responseErrorAdapter, IHTTPResponseMaker responseMaker)
        {
            this.prefMgr = prefMgr;
            this.chartNoteTransformer = chartNoteTransformer;
            this.responseErrorAdapter = responseErrorAdapter;
            this.responseMaker = responseMaker;
        }

        public HttpResponseMessage GetResponse(EncounterResponse res, HttpRequestMessage request)
        {
            if (res.HasError)
            {
                return this.responseErrorAdapter.ToResponseMessage(request, res.Error);
            }

            return this.responseMaker.CreateOkResponse(request, this.NewModel(res.Encounter, request));
        }
        
        /// <summary>
        /// Error handling matches GetResponse, but success yields an OK response with a null model,
        /// so no encounter is built or serialized.
        /// </summary>
        public HttpResponseMessage GetResponseNoModel(EncounterResponse res, HttpRequestMessage request)
        {
            if (res.HasError)
            {
                return this.responseErrorAdapter.ToResponseMessage(request, res.Error);
            }

            return this.responseMaker.CreateOkResponse(request, null);
        }

        public EncounterModel NewModel(EncounterBLL entity, HttpRequestMessage request)
        {
            return new EncounterModel(entity, this.prefMgr.Clinical.ChartNoteView, this.chartNoteTransformer, request.GetRequestContext().VirtualPathRoot);
        }

        /// <summary>
        /// T must be both an EncounterResponse and an IDeferredActionsResponse, so one argument
        /// supplies the error state, the encounter and the deferred actions.
        /// </summary>
        public HttpResponseMessage GetDeferredActionResponse<T>(T res, HttpRequestMessage request) where T : EncounterResponse, IDeferredActionsResponse
        {
            if (res.HasError)
            {
                return this.responseErrorAdapter.ToResponseMessage(request, res.Error);
            }

            var deferredActions = new List<DeferredActionModel>();
            // Each ICodeAction is wrapped in a DeferredActionModel in the order the response lists
            // them; an empty list yields empty DeferredCodeActions.
            foreach (ICodeAction deferredAction in res.DeferredActions)
            {
                deferredActions.Add(new DeferredActionModel(deferredAction));
            }

            var model = new EncounterDeferredActionsResponseModel
            {
                Encounter = this.NewModel(res.Encounter, request), 
                DeferredCodeActions = deferredActions
            };

            return this.responseMaker.CreateOkResponse(request, model);
        }
    }
}
