using System.Text;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A set of search args for the Clinical Code folder.
    /// </summary>
    public class ClinicalCodeFolderSearchArgsModel : ClinicalCodeFolderSearchArgsModelBase
    {
        /// <summary>
        /// Cache key for the folder cache, for example search type A with divisions 3,1 gives
        /// "clincode_A13".
        /// </summary>
        public string Key
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"clincode_{SearchType}");
                
                // Ids are sorted so order doesn't change the key, each id followed by a separator.
                DivisionIds.OrderBy(d => d).ForEach(d => sb.Append(d.ToString()).Append(','));
                return sb.ToString();
            }
        }
    }
}
