// Stand-in for the framework's string helpers.
namespace SelveMex.Common.Shared.Util
{
    public static class StringHelper
    {
        /// <summary>"Last, First", or the last name alone when there is no first name.</summary>
        public static string GetDisplayName(string firstName, string lastName) =>
            string.IsNullOrEmpty(firstName) ? lastName : lastName + ", " + firstName;

        /// <summary>"PatientLogTag" as "Patient Log Tag".</summary>
        public static string SplitCamelCase(this string text) =>
            System.Text.RegularExpressions.Regex.Replace(text, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
    }
}
