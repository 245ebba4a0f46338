/*
 * Holds a generated medication summary and its script payload, or an error text, where an empty
 * error counts as none.
 */
namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedSummaryResult
    {
        public string MedSummary { get; set; }
        public string Error { get; set; }
        public bool HasError => !string.IsNullOrEmpty(Error);
        public string Payload { get; set; }
    }
}
