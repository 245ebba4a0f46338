/*
 * Scan sends a bar code string and returns a LotCheckerResultModel, and HasLots returns a boolean
 * for a clinical code id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public interface ILocalInventoryMedCodeRepo
{
    Task<RepoServiceResult<LotCheckerResultModel>> Scan(string barCode);
    Task<RepoServiceResult<SingleValueResponse<bool>>> HasLots(int clinicalCodeId);
}
