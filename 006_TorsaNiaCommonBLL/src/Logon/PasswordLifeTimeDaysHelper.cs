/*
 * Returns the password lifetime in days. It searches stored preference rows named
 * PasswordLifetimeInDays and uses the first row's IntValue. When no row exists, it falls back to
 * the default on that preference's definition. The definition manager is obtained from the
 * injected factory on every fallback, and nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Logon
{
    public class PasswordLifeTimeDaysHelper
    {
        public PasswordLifeTimeDaysHelper(Func<PrefDefMgr> prefDefMgrFactory, IEntityFinder finder)
        {
            this.prefDefMgrFactory = prefDefMgrFactory;
            this.finder = finder;
        }
        public int GetDays()
        {
            List<PreferenceBLL> prefs = finder.Search<PreferenceBLL>("", false, new Predicate("NAME", Operator.Equal_To, PrefName.PasswordLifetimeInDays.ToString()));
            if (prefs.Count == 0)
            {
                // The fallback applies only when no stored row exists, so a stored row always wins
                // over the definition's default.
                return (int)prefDefMgrFactory().GetPrefDef(PrefName.PasswordLifetimeInDays.ToString()).DefaultValue;
            }
            return (int)prefs[0].IntValue;
        }

        private readonly IEntityFinder finder;
        private readonly Func<PrefDefMgr> prefDefMgrFactory;
    }
}
