/*
 * Two icon choices, Ok and Unknown, named for the no-results case.
 */
#region Using Directives

using EvmeTra.WebAPI.Common.Models;

#endregion

namespace TorsaNia.Web.Models.DUR
{
    public enum NoResultsIcon { Ok, Unknown }
}
