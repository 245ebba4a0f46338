/*
 * Clinical code model that adds nothing to its base class.
 */
using System.Linq;

namespace TorsaNia.UI.Code.Data.Lookup
{
    public class ClinicalCodeModel : ClinicalCodeModelBase
    {
    }
}
