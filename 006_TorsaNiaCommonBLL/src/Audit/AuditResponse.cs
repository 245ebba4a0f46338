/*
 * Carries the outcome of an audit query. Each constructor sets only one of DataAudits, AppAudits
 * or Error and leaves the other two null. HasError is true only when a non-null error was passed.
 */
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.BLL.Patient;
using TorsaNia.Common.BLL.ResponseError;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Audit
{
    public class AuditResponse : IResponseError
    {
        public AuditResponse(List<DataAuditBLL> dataAudits)
        {
            DataAudits = dataAudits;
        }
        public AuditResponse(List<AppAuditView> appAudits)
        {
            AppAudits = appAudits;
        }
        public AuditResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public ResponseErrorBase Error { get; }
        public bool HasError => Error != null;
        public List<DataAuditBLL> DataAudits { get; }
        public List<AppAuditView> AppAudits { get; }
    }
}
