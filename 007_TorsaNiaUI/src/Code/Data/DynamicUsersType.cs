/*
 * User scopes: the current user, or that user plus those they proxy for.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum DynamicUsersType
{
    [Description("Me")] Me,
    [Description("Me and the people I proxy for")] MeAndMyProxyFors
}
