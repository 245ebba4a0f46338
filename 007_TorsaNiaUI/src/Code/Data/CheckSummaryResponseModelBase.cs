/*
 * Holds the result of a summary check as four change-notifying properties over ModelBase: a
 * signing flag, the summary text, a show flag and an error text. Each setter compares the incoming
 * value with its backing field. Only when they differ does it store the value and then call the
 * inherited OnPropertyChanged with the new value. The properties share no state, so a caller can
 * fill them in any order.
 */
namespace TorsaNia.UI.Code.Data {
    ///  <summary>
    ///  No summary available for entity CheckSummaryResponseModel
    ///  </summary>
    public class CheckSummaryResponseModelBase : ModelBase {
        private bool _requiresSigning;
        private string _summary;
        private bool _showSummary;
        private string _summaryError;

        ///  <summary>
        ///  No summary available for property CheckSummaryResponseModel.RequiresSigning
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Requires Signing", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Requires Signing")]
        public virtual bool RequiresSigning {
            get {
                return _requiresSigning;
            }
            set {
                // For the string properties, == compares contents, so a different string instance
                // with the same characters returns here without a notification, and so does null
                // over null.
                if (value == _requiresSigning)
                    return;

                _requiresSigning = value;
                // The field is written before OnPropertyChanged runs, so a handler that reads
                // RequiresSigning back during the call sees the new value.
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property CheckSummaryResponseModel.Summary
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Summary", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Summary")]
        public virtual string Summary {
            get {
                return _summary;
            }
            set {
                if (value == _summary)
                    return;

                _summary = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property CheckSummaryResponseModel.ShowSummary
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show Summary", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Show Summary")]
        public virtual bool ShowSummary {
            get {
                return _showSummary;
            }
            set {
                // A repeated true or false returns here, so toggling ShowSummary to its current
                // value raises nothing.
                if (value == _showSummary)
                    return;

                _showSummary = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property CheckSummaryResponseModel.Error
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Error", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Error")]
        public virtual string SummaryError {
            get {
                return _summaryError;
            }
            set {
                // The display name on this property is "Error", not its own name, so anything
                // reading DisplayName shows that word.
                if (value == _summaryError)
                    return;

                _summaryError = value;
                OnPropertyChanged(value);
            }
        }
        
    }
}
