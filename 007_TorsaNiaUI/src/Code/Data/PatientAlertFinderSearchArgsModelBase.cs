/*
 * Carries the criteria and paging for a patient alert search as settable properties on a ModelBase
 * subclass. Every setter follows one pattern: it returns early when the new value equals the
 * stored one, and otherwise it stores the value and passes it to OnPropertyChanged. The three int
 * lists start empty, the bool flags start false and the nullable fields start null, so a fresh
 * instance holds no criteria. Nothing here checks how the fields relate to each other, such as the
 * order of the date range or the paging bounds.
 */
using System.Collections.Generic;
using System;

namespace TorsaNia.UI.Code.Data
{
    public class PatientAlertFinderSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Null means no patient is chosen. Because equality is lifted, setting null over null is a
        /// no-op.
        /// </summary>
        private Nullable<int>  _patientId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Id", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient Id")]
        public virtual Nullable<int>  PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // With nullable comparison, 5 over 5 and null over null return here, while 5 over
                // null stores the value and notifies.
                if(value == _patientId) { return; }
                _patientId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The list starts empty, so the getter returns null only after a caller assigns null.
        /// </summary>
        private System.Collections.Generic.List<int> _alertTypes = new System.Collections.Generic.List<int>();
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Alert Types", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Alert Types")]
        public virtual System.Collections.Generic.List<int> AlertTypes
        {
            get
            {
                return _alertTypes;
            }
            set
            {
                // Lists compare by reference, not by contents. Assigning a new list holding the
                // same ints still notifies, and setting null over a list stores null and notifies.
                if(value == _alertTypes) { return; }
                _alertTypes = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Follows the same pattern as AlertTypes. Items added through the getter change the list
        /// without reaching the setter, so no notification follows.
        /// </summary>
        private System.Collections.Generic.List<int> _alertTagIds = new System.Collections.Generic.List<int>();
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Alert Tags", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Alert Tags")]
        public virtual System.Collections.Generic.List<int> AlertTagIds
        {
            get
            {
                return _alertTagIds;
            }
            set
            {
                if(value == _alertTagIds) { return; }
                _alertTagIds = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Holds criticality values as ints. It is empty by default and compared by reference in
        /// the setter, like the other lists.
        /// </summary>
        private System.Collections.Generic.List<int> _criticalitys = new System.Collections.Generic.List<int>();
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Criticalitys", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Criticalitys")]
        public virtual System.Collections.Generic.List<int> Criticalitys
        {
            get
            {
                return _criticalitys;
            }
            set
            {
                if(value == _criticalitys) { return; }
                _criticalitys = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The lower bound of the date range. No check ties it to DateTo, so a DateFrom later than
        /// DateTo is kept as given.
        /// </summary>
        private Nullable<DateTime>  _dateFrom;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Date From", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Date From")]
        public virtual Nullable<DateTime>  DateFrom
        {
            get
            {
                return _dateFrom;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs from the stored
                // one only in Kind returns here without notifying.
                if(value == _dateFrom) { return; }
                _dateFrom = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The upper bound of the date range, null until set.
        /// </summary>
        private Nullable<DateTime>  _dateTo;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Date To", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Date To")]
        public virtual Nullable<DateTime>  DateTo
        {
            get
            {
                return _dateTo;
            }
            set
            {
                if(value == _dateTo) { return; }
                _dateTo = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A free-text criterion, null by default.
        /// </summary>
        private string _alertText;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Alert Text", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Alert Text")]
        public virtual string AlertText
        {
            get
            {
                return _alertText;
            }
            set
            {
                // String equality is ordinal and case-sensitive. "Fall" over "fall" notifies, and
                // "" over null also notifies because the two differ.
                if(value == _alertText) { return; }
                _alertText = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The four Show flags start false, so setting false on a fresh instance hits the early
        /// return and notifies nothing.
        /// </summary>
        private bool _showDateOfDeathAlert;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Show Date Of Death Alert", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Show Date Of Death Alert")]
        public virtual bool ShowDateOfDeathAlert
        {
            get
            {
                return _showDateOfDeathAlert;
            }
            set
            {
                if(value == _showDateOfDeathAlert) { return; }
                _showDateOfDeathAlert = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Defaults to false like the other flags. The flags are independent, and no setter reads
        /// another.
        /// </summary>
        private bool _showPrivacyFormAlert;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Show Privacy Form Alert", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Show Privacy Form Alert")]
        public virtual bool ShowPrivacyFormAlert
        {
            get
            {
                return _showPrivacyFormAlert;
            }
            set
            {
                if(value == _showPrivacyFormAlert) { return; }
                _showPrivacyFormAlert = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A plain bool with only true and false as states, unlike the nullable fields here that
        /// can also be unset.
        /// </summary>
        private bool _showFinancialHoldAlert;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Show Financial Hold Alert", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Show Financial Hold Alert")]
        public virtual bool ShowFinancialHoldAlert
        {
            get
            {
                return _showFinancialHoldAlert;
            }
            set
            {
                if(value == _showFinancialHoldAlert) { return; }
                _showFinancialHoldAlert = value;
                OnPropertyChanged(value);
            }
        }
        private bool _showBursarHoldAlert;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Show Bursar Hold Alert", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Show Bursar Hold Alert")]
        public virtual bool ShowBursarHoldAlert
        {
            get
            {
                return _showBursarHoldAlert;
            }
            set
            {
                if(value == _showBursarHoldAlert) { return; }
                _showBursarHoldAlert = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Paging input is taken as is. The setter applies no bounds, so 0 or a negative number is
        /// stored like any other value.
        /// </summary>
        private Nullable<int>  _page;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Page")]
        public virtual Nullable<int>  Page
        {
            get
            {
                return _page;
            }
            set
            {
                // Setting Page to the value it already holds, for example 2 over 2, returns before
                // OnPropertyChanged.
                if(value == _page) { return; }
                _page = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Page size, also unbounded and null by default. Together with Page it is the only paging
        /// state here.
        /// </summary>
        private Nullable<int>  _pageSize;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page Size", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Page Size")]
        public virtual Nullable<int>  PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                if(value == _pageSize) { return; }
                _pageSize = value;
                OnPropertyChanged(value);
            }
        }
    }
}
