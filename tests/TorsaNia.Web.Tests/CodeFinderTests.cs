/*
 * Checks the clinical-code search and the code folders through the Web API. Procedure codes made
 * for the test's tag are searched by words of their description a page at a time, and a too-short
 * search text is rejected. A folder saved with one code and one division is listed for that
 * division and not for another.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The code finders: clinical codes by text a page at a time, code folders, diagnoses by code.</summary>
    public class CodeFinderTests
    {
        /// <summary>
        /// Each test instance gets its own tag, so the descriptions and folder names made here do
        /// not match rows left by other runs.
        /// </summary>
        private readonly string tag = TestData.Tag();

        /// <summary>
        /// The code is the description's last character, so "tag visit c" gets code c; each code is
        /// billable.
        /// </summary>
        private ProcedureCodeBLL Procedure(string description) =>
            TestData.ClinicalCode<ProcedureCodeBLL>(description.Substring(description.Length - 1), description, ClinicalCodeType.Procedure, c => c.Billable = true);

        [Fact]
        public void ClinicalCodes_AreFoundByWordsOfTheirDescription_APageAtATime()
        {
            // The codes are made in the order c, a, b, so pages of "a,b" then "c" show the search
            // sorts its hits instead of keeping insertion order.
            foreach (string letter in new[] { "c", "a", "b" })
                Procedure(tag + " visit " + letter);
            using (var api = new WebApiHost())
            {
                // The search words come in a different order from the description ("visit tag"
                // against "tag visit c"), so they are matched as separate words. A page size of 2
                // over the three hits gives one full page and one page with a single code.
                string Page(int page) => string.Join(",", api.Get("api/ClinicalCode?SearchText=visit " + tag + "&SearchField=Description&CodeType=Procedure&Page="
                    + page + "&PageSize=2").Body.Select(c => (string)c["code"]));

                Assert.Equal("a,b", Page(1));
                Assert.Equal("c", Page(2));
                // A two-letter search text fails validation, and the error names searchText.
                var (status, body) = api.Get("api/ClinicalCode?SearchText=ab&SearchField=Description&CodeType=Procedure");
                Assert.Equal(HttpStatusCode.BadRequest, status);
                Assert.Equal("searchText", (string)body["propertyErrors"].Single()["propertyName"]);
            }
        }

        [Fact]
        public void CodeFolder_HoldsItsCodes_InTheDivisionsItIsKeptFor()
        {
            ProcedureCodeBLL code = Procedure(tag + " folder x");
            CodeFolderBLL folder = TestData.Factory.Create<CodeFolderBLL>();
            folder.Name = tag;
            folder.FolderType = CodeFolderType.Procedure;
            folder.DefaultToOpen = false;
            CodeFolderItemBLL item = TestData.Factory.Create<CodeFolderItemBLL>();
            item.ClinicalCodeId = code.ClinicalCodeId;
            // The item and the division are added to the folder's collections, so the one
            // folder.Save stores all three.
            folder.AllCodeFolderItems.Add(item);
            CodeFolderDivisionBLL division = TestData.Factory.Create<CodeFolderDivisionBLL>();
            // The folder is kept for division 1 only, so the same query for division 2 must not
            // return it.
            division.DivisionId = 1;
            folder.AllCodeFolderDivisions.Add(division);
            folder.Save();
            using (var api = new WebApiHost())
            {
                var found = api.Get("api/ClinicalCode/CodeFolder?SearchType=Procedure&DivisionIds=1").Body.Single(f => (string)f["name"] == tag);
                Assert.Equal(new[] { tag + " folder x" }, found["codes"].Select(c => (string)c["description"]));
                Assert.DoesNotContain(api.Get("api/ClinicalCode/CodeFolder?SearchType=Procedure&DivisionIds=2").Body, f => (string)f["name"] == tag);
            }
        }
    }
}
