/*
 * Contract for objects that report through IsValid whether they pass validation.
 */
using TorsaNia.Shared.Models.Error;

namespace TorsaNia.Shared.Models
{
    public interface IValid
    {
        bool IsValid { get; }
    }
}
