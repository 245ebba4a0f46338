/*
 * Holds an order's sig details: the full order text, a diagnostic code with its optional code
 * type, indication text and description, and a low dose with its unit description. Every property
 * stores a new value and then calls the inherited OnPropertyChanged with the value and property
 * name. It skips that call when the new value equals the current one. No property is checked
 * against another, so a code can be set without a type, and a dose without its unit.
 */
using System;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class SigModelBase : ModelBase 
    {
        private string _fullOrderText;
        private string _code;
        /// <summary>
        /// Null means no code type is set; comparisons are lifted, so null over null is skipped,
        /// while null to any member, or back, notifies.
        /// </summary>
        private System.Nullable<DiagnosticCodeType> _diagnosticCodeType;
        private string _indicationText;
        private string _indicationDescription;
        private string _doseLowUnitDescription;
        private System.Nullable<decimal> _doseLow;
        /// <summary>
        /// Display labels differ from member names here: for example, "Order Text" for
        /// FullOrderText and "Code Type" for DiagnosticCodeType.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Order Text", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Order Text")]
        public virtual string FullOrderText
        {
            get
            {
                return _fullOrderText;
            }
            set
            {
                if (value == _fullOrderText) { return; }
                _fullOrderText = value;
                OnPropertyChanged(value, nameof(FullOrderText));
            }
        }

        /// <summary>
        /// Code is a plain string compared ordinally, so a difference only in letter case still
        /// counts as a change.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Code", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Code")]
        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (value == _code) { return; }
                _code = value;
                OnPropertyChanged(value, nameof(Code));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Code Type", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Code Type")]
        public virtual System.Nullable<DiagnosticCodeType> DiagnosticCodeType
        {
            get
            {
                return _diagnosticCodeType;
            }
            set
            {
                if (value == _diagnosticCodeType) { return; }
                _diagnosticCodeType = value;
                OnPropertyChanged(value, nameof(DiagnosticCodeType));
            }
        }

        /// <summary>
        /// IndicationText and IndicationDescription are independent strings; setting one leaves the
        /// other as it was.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Indication Text", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Indication Text")]
        public virtual string IndicationText
        {
            get
            {
                return _indicationText;
            }
            set
            {
                if (value == _indicationText) { return; }
                _indicationText = value;
                OnPropertyChanged(value, nameof(IndicationText));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Indication Description", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Indication Description")]
        public virtual string IndicationDescription
        {
            get
            {
                return _indicationDescription;
            }
            set
            {
                if (value == _indicationDescription) { return; }
                _indicationDescription = value;
                OnPropertyChanged(value, nameof(IndicationDescription));
            }
        }

        /// <summary>
        /// The unit text is kept apart from DoseLow; nothing here clears or sets one when the other
        /// changes.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Dose Low Unit Description", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Dose Low Unit Description")]
        public virtual string DoseLowUnitDescription
        {
            get
            {
                return _doseLowUnitDescription;
            }
            set
            {
                if (value == _doseLowUnitDescription) { return; }
                _doseLowUnitDescription = value;
                OnPropertyChanged(value, nameof(DoseLowUnitDescription));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Dose Low", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Dose Low")]
        public virtual System.Nullable<decimal> DoseLow
        {
            get
            {
                return _doseLow;
            }
            set
            {
                // Decimal equality ignores scale: 1.0m equals 1.00m, so assigning 1.00 when 1.0 is
                // stored is skipped and the field keeps 1.0. Going from null to 0 is a change and
                // notifies.
                if (value == _doseLow) { return; }
                _doseLow = value;
                OnPropertyChanged(value, nameof(DoseLow));
            }
        }          
    }
}
