/*
 * Declares reading and posting the out-of-office model, and Post returns the model after it is
 * saved.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public interface IOutOfOfficeRepo
{
    Task<RepoServiceResult<OutOfOfficeModel>> Get();
    Task<RepoServiceResult<OutOfOfficeModel>> Post(OutOfOfficeModel model);
}
