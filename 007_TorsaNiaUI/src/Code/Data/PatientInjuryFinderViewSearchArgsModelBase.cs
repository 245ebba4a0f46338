/*
 * Holds the criteria for a patient injury finder search: a list of sport ids, four optional ids,
 * four optional true/false flags and optional paging values, each exposed as a change-notifying
 * property. Each setter compares the incoming value with its backing field and returns early when
 * they are equal. Otherwise it stores the value and then calls the inherited OnPropertyChanged
 * with it. The properties are independent of one another and none checks ranges, so any
 * combination may be assigned in any order.
 */
#nullable enable

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Derives from ModelBase for OnPropertyChanged. The properties are virtual, so a subclass may
    /// override them; an override that bypasses the base setter loses the equality check and the
    /// notification.
    /// </summary>
    public class PatientInjuryFinderViewSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// Starts as an empty list through the collection expression, so SportIds is never null on
        /// a new instance unless a null is assigned.
        /// </summary>
        private List<int> _sportIds = [];
        /// <summary>
        /// The four flags are Nullable&lt;bool&gt;, so each can be null as well as true or false,
        /// and a new instance starts with all of them null.
        /// </summary>
        private System.Nullable<bool> _activeInSport;
        private System.Nullable<bool> _injuryClosed;
        private System.Nullable<int> _athleticTrainerId;
        private System.Nullable<int> _patientId;
        private System.Nullable<int> _patientInjuryEventId;
        private System.Nullable<int> _patientInjuryId;
        private System.Nullable<bool> _mustHavePatientInjury;
        private System.Nullable<bool> _preventiveInjury;
        private System.Nullable<int> _page;
        private System.Nullable<int> _pageSize;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Sport Ids", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Sport Ids")]
        public virtual List<int> SportIds
        {
            get { return _sportIds; }
            set
            {
                // The == test on a List<int> is reference equality. A different list with
                // identical contents counts as a change and notifies, while in-place edits such as
                // Add or Clear on the current list bypass this setter and notify nothing.
                if (value == _sportIds) return;
                this._sportIds = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Active In Sport", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Active In Sport")]
        public virtual System.Nullable<bool> ActiveInSport
        {
            get { return _activeInSport; }
            set
            {
                // Nullable<bool> equality treats null as equal only to null. Going from null to
                // false stores false and notifies; setting false again returns here without a
                // call.
                if (value == _activeInSport) return;
                this._activeInSport = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Injury closed", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Injury closed")]
        public virtual System.Nullable<bool> InjuryClosed
        {
            get { return _injuryClosed; }
            set
            {
                if (value == _injuryClosed) return;
                this._injuryClosed = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The label and display name read "Trainer Id" while the property is AthleticTrainerId, so
        /// the displayed name differs from the code name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Trainer Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Trainer Id")]
        public virtual System.Nullable<int> AthleticTrainerId
        {
            get { return _athleticTrainerId; }
            set
            {
                // Like every id here, 0 and negative numbers are stored as given; only an equal
                // value stops the update.
                if (value == _athleticTrainerId) return;
                this._athleticTrainerId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Patient Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Patient Id")]
        public virtual System.Nullable<int> PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                this._patientId = value;

                // Called after the field is written, so a handler reading PatientId during the
                // notification already sees the new value.
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Injury Event Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Injury Event Id")]
        public virtual System.Nullable<int> PatientInjuryEventId
        {
            get { return _patientInjuryEventId; }
            set
            {
                if (value == _patientInjuryEventId) return;
                this._patientInjuryEventId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Injury Id", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Injury Id")]
        public virtual System.Nullable<int> PatientInjuryId
        {
            get { return _patientInjuryId; }
            set
            {
                if (value == _patientInjuryId) return;
                this._patientInjuryId = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Display text is "Must Have Injury", shorter than the property name
        /// MustHavePatientInjury.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Must Have Injury", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Must Have Injury")]
        public virtual System.Nullable<bool> MustHavePatientInjury
        {
            get { return _mustHavePatientInjury; }
            set
            {
                if (value == _mustHavePatientInjury) return;
                this._mustHavePatientInjury = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Preventive Injury", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Preventive Injury")]
        public virtual System.Nullable<bool> PreventiveInjury
        {
            get { return _preventiveInjury; }
            set
            {
                if (value == _preventiveInjury) return;
                this._preventiveInjury = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Page and PageSize take any int or null without a range check; a page size of 0 is stored
        /// and notified like any other value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Page", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Page")]
        public virtual System.Nullable<int> Page
        {
            get { return _page; }
            set
            {
                if (value == _page) return;
                this._page = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"Page Size", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("Page Size")]
        public virtual System.Nullable<int> PageSize
        {
            get { return _pageSize; }
            set
            {
                if (value == _pageSize) return;
                this._pageSize = value;

                OnPropertyChanged(value);
            }
        }

    }
}
