/*
 * Empty component class with no members beyond ComponentBase.
 */
#pragma warning disable 1591

using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI
{
    public class _Imports : ComponentBase
    {
    }
}
#pragma warning restore 1591
