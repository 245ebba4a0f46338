/*
 * Reads every lookup name the controller's dictionary holds and calls each one at its list URI and
 * its full-model URI. Any URI that does not answer 200 is collected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using Ninject;
using TorsaNia.Web.Controllers.Api.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Lookups: every lookup the controller registers answers, as a list and as full models.</summary>
    public class LookupTests
    {
        [Fact]
        public void EveryRegisteredLookup_Answers()
        {
            using (var api = new WebApiHost())
            {
                var types = api.Kernel.Get<AllowableTypeDictionary>();
                // The dictionary is a private field named dict, so it is read by reflection;
                // renaming that field breaks this test.
                var names = ((IDictionary<string, LookupMapperBase>)typeof(AllowableTypeDictionary)
                    .GetField("dict", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(types)).Keys;

                var failing = names.SelectMany(n => new[] { "api/lookup/" + n, "api/lookup/" + n + "/fullmodel/False" })
                    .Where(uri => api.Get(uri).Status != HttpStatusCode.OK).ToList();

                // Without this check, an empty dictionary would pass, since no URI could fail.
                Assert.Contains("HOLIDAY", names);
                Assert.Empty(failing);
            }
        }
    }
}
