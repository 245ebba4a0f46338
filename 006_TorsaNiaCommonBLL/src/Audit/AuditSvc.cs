/*
 * Serves the audit history of a single record to administrators, either as data-level change
 * records or as application audit entries. Both public queries follow the same order: resolve the
 * abbreviation through AuditInfoRegistry, check the injected current user's privileges, then fetch
 * through the matching data class and sort newest first.
 */
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.ResponseError;
using System.Linq;

namespace TorsaNia.Common.BLL.Audit
{
    public class AuditSvc 
    {
        private readonly DataAuditData dataAuditData;
        private readonly AppAuditData appAuditData;
        private readonly DravivelUserBLL user;
        public AuditSvc(DataAuditData dataAuditData, AppAuditData appAuditData, [CurrentUser] DravivelUserBLL user)
        {
            this.dataAuditData = dataAuditData;
            this.appAuditData = appAuditData;
            this.user = user;
        }

        public AuditResponse GetDataAuditDataForEntity(string entityAbbreviation, int id)
        {
            // Resolving the abbreviation comes before the privilege check, so an unknown
            // abbreviation yields a validation error even for a non-administrator.
            var auditInfo = AuditInfoRegistry.GetAuditInfo(entityAbbreviation);
            if (auditInfo == null)
            {
                return new AuditResponse(new ValidationErrors($"No audit info found for entity abbreviation '{entityAbbreviation}'."));
            }

            if (!PerformAccessChecks(out AuditResponse failResponse))
            {
                return failResponse;
            }

            // Sorted by ChangeSetId descending so the most recent change set comes first; for
            // example, ids 3, 7, 5 come back as 7, 5, 3.
            return new AuditResponse(
                dataAuditData.FetchForEntity(auditInfo.Type, id)
                .OrderByDescending(m => m.ChangeSetId)
                .ToList());
        }

        public AuditResponse GetAppAuditDataForEntity(string entityAbbreviation, int id)
        {
            var auditInfo = AuditInfoRegistry.GetAuditInfo(entityAbbreviation);
            if (auditInfo == null)
            {
                return new AuditResponse(new ValidationErrors($"No audit info found for entity abbreviation '{entityAbbreviation}'."));
            }

            if (!PerformAccessChecks(out AuditResponse failResponse))
            {
                return failResponse;
            }

            return new AuditResponse(
                appAuditData.FetchForEntity(auditInfo.Type, id)
                .OrderByDescending(a => a.AppAuditId)
                .ToList());
        }

        public bool PerformAccessChecks(out AuditResponse failResponse)
        {
            failResponse = null;

            // Anything other than exactly true is refused, so an unset value counts as no
            // privilege. failResponse is null whenever true is returned.
            if (user.IsAdministrator != true)
            {
                failResponse = new AuditResponse(new ForbiddenError("You do not have the privileges to audit."));
                return false;
            }

            return true;
        }
    }
}
