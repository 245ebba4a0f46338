/*
 * Holds the outcome of a medication summary check in one of four shapes built by the static
 * factories: an error, a summary that should not be shown, a message explaining why the summary
 * failed, or the summary text with a signing flag. All properties except ShowSummary have private
 * setters, so after creation outside code can change only ShowSummary.
 */
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class CheckSummaryResponse : IResponseError
    {
        public ResponseErrorBase Error { get; private set; }

        public bool HasError => Error != null;

        public string Summary { get; private set; }

        public string SummaryError { get; private set; }

        public bool RequiresSigning { get; private set; }

        public static CheckSummaryResponse FromError(ResponseErrorBase error)
        {
            return new CheckSummaryResponse
            {
                Error = error
            };
        }

        /// <summary>
        /// ShowSummary is false here and true from the two summary factories, while FromError
        /// leaves it at its default of false.
        /// </summary>
        public static CheckSummaryResponse DoNotShow()
        {
            return new CheckSummaryResponse
            {
                ShowSummary = false
            };
        }

        public static CheckSummaryResponse FromSummaryError(string summaryError)
        {
            return new CheckSummaryResponse
            {
                SummaryError = summaryError,
                ShowSummary = true
            };
        }

        public static CheckSummaryResponse FromSummary(string summary, bool requiredSigning)
        {
            return new CheckSummaryResponse
            {
                Summary = summary,
                RequiresSigning = requiredSigning,
                ShowSummary = true
            };
        }

        public bool ShowSummary { get; set; }
    }
}
