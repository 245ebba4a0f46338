/*
 * Search arguments for user views, with a check for whether any filter is set and a way to reset
 * them.
 */
using System;

using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.User
{
    public class DravivelUserViewSearchArgsModel : DravivelUserViewSearchArgsModelBase
    {
        [QueryStringIgnore]
        public bool HasData
        {
            get
            {
                // False only when all three name fields are null or empty and no division is
                // chosen.
                if (String.IsNullOrEmpty(LastName) &&
                    String.IsNullOrEmpty(FirstName) &&
                    String.IsNullOrEmpty(UserName) &&
                    (DivisionId == null))
                    return false;
                return true;
            }
        }
        
        /// <summary>
        /// Empties exactly the fields that HasData checks, so HasData is false afterwards.
        /// </summary>
        public void Clear()
        {
            UserName = null;
            LastName = null;
            FirstName = null;
            DivisionId = null;
        }
    }
}
