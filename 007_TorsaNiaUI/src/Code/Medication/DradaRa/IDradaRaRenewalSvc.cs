/*
 * Each call returns a bool for success. ProcessRenewal starts from a task model, and approve,
 * replace and deny each take their own argument type.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Medication.DradaRa;

/// <summary>
/// Handles Dradara renewal requests.
/// </summary>
public interface IDradaRaRenewalSvc
{
    Task<bool> ProcessRenewal(TaskModel task);
    Task<bool> Approve(ApproveArgs args);
    Task<bool> Replace(ReplaceArgs args);
    Task<bool> Deny(DenyArgs args);
}
