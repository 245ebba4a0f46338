/*
 * Holds the criteria for a patient image search as change-notifying properties: ten optional
 * integer ids, a list of image type ids, two flags and optional paging values. Every setter
 * follows the same path: it compares the incoming value with its backing field, returns early when
 * they are equal, and otherwise stores the value and then calls the inherited OnPropertyChanged
 * with it. No property reads or depends on another, so they can be set in any order. Nothing here
 * validates ranges or combinations of values.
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
    /// Derives from ModelBase to get OnPropertyChanged. All properties are virtual, so a subclass
    /// can override a getter or setter; an override that skips the base setter also skips its
    /// equality check and its notification.
    /// </summary>
    public class PatientImageSearchArgsModelBase : ModelBase
    {
        /// <summary>
        /// These ids are Nullable&lt;int&gt;, so a new instance starts with every id null. That
        /// keeps "not set" apart from an explicit 0, which the setters store like any other number.
        /// </summary>
        private System.Nullable<int> _patientImageId;
        private System.Nullable<int> _patientId;
        private System.Nullable<int> _encounterId;
        private System.Nullable<int> _referralOutboundId;
        private System.Nullable<int> _referralInboundId;
        private System.Nullable<int> _labId;
        private System.Nullable<int> _radiologyId;
        private System.Nullable<int> _appointmentId;
        private System.Nullable<int> _accommodationApplicationId;
        private System.Nullable<int> _patientInjuryId;
        /// <summary>
        /// The collection expression [] starts the field as an empty list, so a reader of
        /// ImgTypeIds gets an empty list rather than null until something assigns a different list.
        /// </summary>
        private List<int> _imgTypeIds = [];
        private bool _excludeExistingEncounterNoteImages;
        private System.Nullable<bool> _publishedToPortal;
        private System.Nullable<int> _page;
        private System.Nullable<int> _pageSize;
        /// <summary>
        /// DisplayName comes from System.ComponentModel and supplies the name shown for this
        /// property. Here it matches the property name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"PatientImageId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("PatientImageId")]
        public virtual System.Nullable<int> PatientImageId
        {
            get { return _patientImageId; }
            set
            {
                // Nullable equality compares the wrapped values, and null equals null. Setting
                // PatientImageId to 5 when it holds null stores 5 and notifies; setting 5 again
                // returns here with no call; setting null afterwards stores null and notifies
                // again.
                if (value == _patientImageId) return;
                this._patientImageId = value;

                // The field is assigned before this call, so anything that reads the property
                // during the notification sees the new value.
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"PatientId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("PatientId")]
        public virtual System.Nullable<int> PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return;
                this._patientId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"EncounterId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("EncounterId")]
        public virtual System.Nullable<int> EncounterId
        {
            get { return _encounterId; }
            set
            {
                if (value == _encounterId) return;
                this._encounterId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"ReferralOutboundId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("ReferralOutboundId")]
        public virtual System.Nullable<int> ReferralOutboundId
        {
            get { return _referralOutboundId; }
            set
            {
                if (value == _referralOutboundId) return;
                this._referralOutboundId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"ReferralInboundId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("ReferralInboundId")]
        public virtual System.Nullable<int> ReferralInboundId
        {
            get { return _referralInboundId; }
            set
            {
                if (value == _referralInboundId) return;
                this._referralInboundId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"LabId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("LabId")]
        public virtual System.Nullable<int> LabId
        {
            get { return _labId; }
            set
            {
                if (value == _labId) return;
                this._labId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"RadiologyId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("RadiologyId")]
        public virtual System.Nullable<int> RadiologyId
        {
            get { return _radiologyId; }
            set
            {
                if (value == _radiologyId) return;
                this._radiologyId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"AppointmentId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("AppointmentId")]
        public virtual System.Nullable<int> AppointmentId
        {
            get { return _appointmentId; }
            set
            {
                if (value == _appointmentId) return;
                this._appointmentId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"AccommodationApplicationId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("AccommodationApplicationId")]
        public virtual System.Nullable<int> AccommodationApplicationId
        {
            get { return _accommodationApplicationId; }
            set
            {
                if (value == _accommodationApplicationId) return;
                this._accommodationApplicationId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"PatientInjuryId", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("PatientInjuryId")]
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

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"ImgTypeIds", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("ImgTypeIds")]
        public virtual List<int> ImgTypeIds
        {
            get { return _imgTypeIds; }
            set
            {
                // For List<int> the == operator compares references, not contents. Assigning a new
                // list with the same numbers still stores it and notifies. Calling Add or Remove
                // on the current list never passes through this setter, so those changes raise no
                // notification.
                if (value == _imgTypeIds) return;
                this._imgTypeIds = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Unlike the other flag, this is a plain bool. It starts false and can only hold true or
        /// false, so it has no unset state.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"ExcludeExistingEncounterNoteImages", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("ExcludeExistingEncounterNoteImages")]
        public virtual bool ExcludeExistingEncounterNoteImages
        {
            get { return _excludeExistingEncounterNoteImages; }
            set
            {
                if (value == _excludeExistingEncounterNoteImages) return;
                this._excludeExistingEncounterNoteImages = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// As a Nullable&lt;bool&gt; this holds null, true or false. Null stays distinct from
        /// false, so a caller can tell an unset value from an explicit false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = TorsaNia.UI.Code.Data.LogicalFieldType.None, Label = @"PublishedToPortal", Description = @"", Hint = @"", ParentTable = @"")]
        [DisplayName("PublishedToPortal")]
        public virtual System.Nullable<bool> PublishedToPortal
        {
            get { return _publishedToPortal; }
            set
            {
                if (value == _publishedToPortal) return;
                this._publishedToPortal = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The setter accepts any int or null without a range check, so 0 or a negative page number
        /// is stored and notified like any other value.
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

        /// <summary>
        /// The display label "Page Size" has a space that the property name lacks, so the displayed
        /// name differs from PageSize. Like Page, any int or null is stored unchecked.
        /// </summary>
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
