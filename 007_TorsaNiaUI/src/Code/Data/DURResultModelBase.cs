/*
 * Holds one drug utilization review finding for display: a message, the drug names involved, a
 * result type, an optional severity with a separate text, a bold flag and monograph text. Each
 * property has a private backing field. Each setter returns early when the new value equals the
 * stored one; otherwise it stores the value and calls the inherited OnPropertyChanged. The
 * PropertyDescription and DisplayName attributes supply each property's label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    public class DURResultModelBase : ModelBase
    {
        private string _message;
        private DrugUtilizationResultType _resultType;
        /// <summary>
        /// Null means no severity is set. This field is kept apart from the severity text, so
        /// setting either property leaves the other unchanged.
        /// </summary>
        private DrugUtilizationResultSeverity? _severity;
        private string _severityText;
        private bool _bold;

        private string _monograph;

        /// <summary>
        /// The property is virtual, so a derived class can override it. An override that bypasses
        /// this setter also skips its equality check and its notification.
        /// </summary>
        [PropertyDescription(Label = "Message", Hint = "Message")]
        [DisplayName("Message")]
        public virtual string Message
        {
            get { return _message; }
            set
            {
                // String == compares contents, so assigning an equal string from another instance
                // raises no notification. Null to null also counts as unchanged.
                if (value == _message) return;
                _message = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Drug Names", Hint = "Drug Names")]
        [DisplayName("Drug Names")]
        public virtual List<string> DrugNames
        {
            get { return _drugNames; }
            set
            {
                // The list comparison is by reference, so a different list with equal items still
                // notifies. Adding or removing items in the current list raises no notification at
                // all. The field starts as an empty list, not null.
                if (value == _drugNames) return;
                _drugNames = value;
                OnPropertyChanged(value);
            }
        } private List<string> _drugNames = new List<string>();

        [PropertyDescription(Label = "Type", Hint = "Type")]
        [DisplayName("Type")]
        public virtual DrugUtilizationResultType ResultType
        {
            get { return _resultType; }
            set
            {
                if (value == _resultType) return;
                _resultType = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Severity", Hint = "Severity")]
        [DisplayName("Severity")]
        public virtual DrugUtilizationResultSeverity? Severity
        {
            get { return _severity; }
            set
            {
                // Nullable comparison treats null as equal only to null. Clearing a set severity
                // to null therefore counts as a change and notifies.
                if (value == _severity) return;
                _severity = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "SeverityText", Hint = "SeveritySeverityText")]
        [DisplayName("SeverityText")]
        public virtual string SeverityText
        {
            get { return _severityText; }
            set
            {
                if (value == _severityText) return;
                _severityText = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Bold")]
        [DisplayName("Bold")]
        public virtual bool Bold
        {
            get { return _bold; }
            set
            {
                if (value == _bold) return;
                _bold = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Monograph")]
        [DisplayName("Monograph")]
        public virtual string Monograph
        {
            get { return _monograph; }
            set
            {
                if (value == _monograph) return;
                _monograph = value;
                OnPropertyChanged(value);
            }
        }
    }
}
