/*
 * Exposes the display names of the preferences an implementer allows.
 */
using System.Collections.Generic;

namespace EvmeTra.WebAPI.Common.Util.Prefs
{
    public interface IAllowablePrefs
    {
        List<string> PrefPrettyNames { get; }
    }
}
