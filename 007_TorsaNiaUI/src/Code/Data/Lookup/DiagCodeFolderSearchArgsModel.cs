using System.Text;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// The search args model being sent to the diagcodefolder endpoint to determine its rules for folder representations.
    /// </summary>
    public class DiagCodeFolderSearchArgsModel : DiagCodeFolderSearchArgsModelBase
    {
        /// <summary>
        /// Only division ids make the key, for example divisions 2,10 give "diag_2,10,".
        /// </summary>
        public string Key
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("diag_");

                // Sorted so order doesn't matter, each id followed by a separator.
                DivisionIds.OrderBy(d => d).ForEach(d => sb.Append(d.ToString()).Append(','));
                return sb.ToString();
            }
        }
    }
}
