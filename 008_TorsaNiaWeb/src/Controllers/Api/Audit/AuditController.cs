/*
 * Returns audit history for one entity of a named type. Data fetches data-change audits, converts
 * them to models and fills each model's patient name from the PATIENT table in a single query. App
 * does the same for application audits, without the name lookup. Both hand the service response
 * and a model-building delegate to the error adapter, which produces the HTTP message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Audit;
using TorsaNia.Web.Models.Audit;
using TorsaNia.Web.Util.ResponseError;

namespace TorsaNia.Web.Controllers.Api.Audit
{
    public class AuditController : ApiController
    {
        private readonly AuditSvc auditSvc;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IDB db;

        public AuditController(AuditSvc auditSvc, ResponseErrorAdapter responseErrorAdapter, IDB db)
        {
            this.auditSvc = auditSvc;
            this.responseErrorAdapter = responseErrorAdapter;
            this.db = db;
        }

        [HttpGet]
        [Route("api/audit/{entityType}/{id:int?}/data")]
        public HttpResponseMessage Data(string entityType, int id)
        {
            var response = auditSvc.GetDataAuditDataForEntity(entityType, id);

            // A refused or unknown entity has no audits; the adapter below answers with its error.
            var models = (response.DataAudits ?? new List<SelveMex.Common.BLL.AuditTrail.DataAuditBLL>()).Select(d => new DataAuditModel(d)).ToList();

            // Distinct patient ids, capped at 1000, go into one IN query; for example, models with
            // ids 5, 5, 9 and none give [5, 9].
            var ids = models.Where(m => m.PatientId.HasValue).Select(p => p.PatientId.Value).Distinct().Take(1000).ToList();
            if (ids.Any())
            {
                var names = new[] {"PATIENT_ID", "FIRST_NAME", "LAST_NAME"};
                var dataSet = db.Search("PATIENT", names, "", new Predicate("PATIENT_ID", Operator.In, ids));

                // Maps PATIENT_ID to the display name built from first and last name, so each
                // model below is filled by key lookup.
                var patientNameDict = new Dictionary<int, string>();
                foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    int patientId = int.Parse(dataRow["PATIENT_ID"].ToString());
                    string patientName = StringHelper.GetDisplayName(dataRow["FIRST_NAME"].ToString(), dataRow["LAST_NAME"].ToString());
                    patientNameDict.Add(patientId, patientName);
                }

                foreach (var model in models)
                {
                    if (model.PatientId.HasValue)
                        model.PatientName = patientNameDict[model.PatientId.Value];
                }
            }

            // The models are already built at this point, and the delegate just returns them.
            return responseErrorAdapter.ToResponseMessage(Request, response,
                () => models);
        }

        [HttpGet]
        [Route("api/audit/{entityType}/{id:int?}/app")]
        public HttpResponseMessage App(string entityType, int id)
        {
            var res = auditSvc.GetAppAuditDataForEntity(entityType, id);
            // The projection is inside a delegate, so AppAudits is read only when the adapter
            // invokes it.
            return responseErrorAdapter.ToResponseMessage(Request, res,
                () => res.AppAudits.Select(d => new AppAuditModel(d)));
        }
    }
}
