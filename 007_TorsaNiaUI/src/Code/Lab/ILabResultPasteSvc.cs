/*
 * Declares staging a lab result, with an optional detail id, then reading HTML asynchronously,
 * along with an IsStaged flag.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Lab;

public interface ILabResultPasteSvc
{
    void Stage(int labResultId, int? labResultDetailId = null);
    Task<string> GetHtml();
    bool IsStaged { get; }
}
