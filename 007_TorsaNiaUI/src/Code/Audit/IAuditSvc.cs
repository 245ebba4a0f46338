/*
 * Audit service contract: shows the audits of one entity, selected by name and integer id.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Audit
{
	 public interface IAuditSvc
   {
    Task ShowEntityAudits(string entityName, int id, string friendlyName);
   }
}
