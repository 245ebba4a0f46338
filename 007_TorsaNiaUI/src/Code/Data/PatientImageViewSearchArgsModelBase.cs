/*
 * Holds the filter values for a patient image search. These are optional IDs for a patient image,
 * patient, encounter, outbound and inbound referral, lab, radiology, appointment, accommodation
 * application and injury, plus an image type list and two flags. Each ID is a nullable int that
 * starts as null, so any criterion never assigned stays null. PublishedToPortal is a nullable bool
 * for the same reason. Setters share one pattern: compare with the stored value, return if equal,
 * otherwise store it and call the inherited OnPropertyChanged with the property's name.
 */
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using System.Collections.Generic;
using System.ComponentModel;
using TorsaNia.UI.Code;


namespace TorsaNia.UI.Code.Data
{
    public class PatientImageViewSearchArgsModelBase : ModelBase
	{

		#region Model Properties
        /// <summary>
        /// Nullable here, unlike the non-nullable IDs of PatientImageViewModelBase, so null is
        /// distinct from 0: setting 0 on a fresh instance changes the value and raises a
        /// notification.
        /// </summary>
        private int? _patientImageId = null;
        /// <summary>
		/// Model object property for PatientImageId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "PatientImageId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PatientImageId")]
		public virtual int? PatientImageId 
		{
			get { return _patientImageId; }
			set
			{
				// Lifted == on int? is true when both are null or both hold the same number; null
				// against 5 is unequal, so clearing a set ID notifies.
				if (value == _patientImageId) return;
				
				_patientImageId = value;
				OnPropertyChanged(value, "PatientImageId");
			}
		}

        private int? _patientId = null;
        /// <summary>
		/// Model object property for PatientId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "PatientId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PatientId")]
		public virtual int? PatientId 
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId) return;
				
				_patientId = value;
				OnPropertyChanged(value, "PatientId");
			}
		}

        /// <summary>
        /// Independent of PatientId; nothing in this class requires or checks that any ID is set,
        /// so all of them can be null at once.
        /// </summary>
        private int? _encounterId = null;
        /// <summary>
		/// Model object property for EncounterId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "EncounterId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("EncounterId")]
		public virtual int? EncounterId 
		{
			get { return _encounterId; }
			set
			{
				if (value == _encounterId) return;
				
				_encounterId = value;
				OnPropertyChanged(value, "EncounterId");
			}
		}

        /// <summary>
        /// Outbound and inbound referral IDs are separate fields; setting one leaves the other
        /// untouched, and both may hold values at the same time.
        /// </summary>
        private int? _referralOutboundId = null;
        /// <summary>
		/// Model object property for ReferralOutboundId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "ReferralOutboundId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ReferralOutboundId")]
		public virtual int? ReferralOutboundId 
		{
			get { return _referralOutboundId; }
			set
			{
				if (value == _referralOutboundId) return;
				
				_referralOutboundId = value;
				OnPropertyChanged(value, "ReferralOutboundId");
			}
		}

        private int? _referralInboundId = null;
        /// <summary>
		/// Model object property for ReferralInboundId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "ReferralInboundId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ReferralInboundId")]
		public virtual int? ReferralInboundId 
		{
			get { return _referralInboundId; }
			set
			{
				if (value == _referralInboundId) return;
				
				_referralInboundId = value;
				OnPropertyChanged(value, "ReferralInboundId");
			}
		}

        private int? _labId = null;
        /// <summary>
		/// Model object property for LabId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "LabId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("LabId")]
		public virtual int? LabId 
		{
			get { return _labId; }
			set
			{
				if (value == _labId) return;
				
				_labId = value;
				OnPropertyChanged(value, "LabId");
			}
		}

        private int? _radiologyId = null;
        /// <summary>
		/// Model object property for RadiologyId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "RadiologyId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RadiologyId")]
		public virtual int? RadiologyId 
		{
			get { return _radiologyId; }
			set
			{
				if (value == _radiologyId) return;
				
				_radiologyId = value;
				OnPropertyChanged(value, "RadiologyId");
			}
		}

        private int? _appointmentId = null;
        /// <summary>
		/// Model object property for AppointmentId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "AppointmentId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("AppointmentId")]
		public virtual int? AppointmentId 
		{
			get { return _appointmentId; }
			set
			{
				if (value == _appointmentId) return;
				
				_appointmentId = value;
				OnPropertyChanged(value, "AppointmentId");
			}
		}

        private int? _accommodationApplicationId = null;
        /// <summary>
		/// Model object property for AccommodationApplicationId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "AccommodationApplicationId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("AccommodationApplicationId")]
		public virtual int? AccommodationApplicationId 
		{
			get { return _accommodationApplicationId; }
			set
			{
				if (value == _accommodationApplicationId) return;
				
				_accommodationApplicationId = value;
				OnPropertyChanged(value, "AccommodationApplicationId");
			}
		}

        /// <summary>
        /// Last of the nullable ID criteria; like the rest it accepts any int, including 0 or
        /// negatives, with no range check in the setter.
        /// </summary>
        private int? _patientInjuryId = null;
        /// <summary>
		/// Model object property for PatientInjuryId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "PatientInjuryId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PatientInjuryId")]
		public virtual int? PatientInjuryId 
		{
			get { return _patientInjuryId; }
			set
			{
				if (value == _patientInjuryId) return;
				
				_patientInjuryId = value;
				OnPropertyChanged(value, "PatientInjuryId");
			}
		}

        /// <summary>
        /// Starts as an empty list rather than null, so callers can Add type IDs directly; those
        /// edits go through the getter, not the setter, and raise no notification.
        /// </summary>
        private List<int> _imgTypeIds = new List<int>();
        /// <summary>
        /// Model collection property for ImgTypeIds
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "ImgTypeIds", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ImgTypeIds")]
        public virtual List<int> ImgTypeIds 
		{
			get { return _imgTypeIds; }
            set
            {
                // Reference comparison: reassigning the same list instance is a no-op, while a new
                // list with identical contents still notifies; assigning null is accepted and
                // replaces the empty list.
                if (value == _imgTypeIds) return;
                
                _imgTypeIds = value;
				OnPropertyChanged(value, "ImgTypeIds");
			}
		}

        /// <summary>
        /// Plain bool starting false; unlike PublishedToPortal it has no unset state, so "not
        /// specified" and false read the same.
        /// </summary>
        private bool _excludeExistingEncounterNoteImages;
        /// <summary>
		/// Model object property for ExcludeExistingEncounterNoteImages
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "ExcludeExistingEncounterNoteImages", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ExcludeExistingEncounterNoteImages")]
		public virtual bool ExcludeExistingEncounterNoteImages 
		{
			get { return _excludeExistingEncounterNoteImages; }
			set
			{
				if (value == _excludeExistingEncounterNoteImages) return;
				
				_excludeExistingEncounterNoteImages = value;
				OnPropertyChanged(value, "ExcludeExistingEncounterNoteImages");
			}
		}

        /// <summary>
        /// Nullable bool gives three states: null initially, then true or false; moving from null
        /// to false is a change and notifies, but false to false does not.
        /// </summary>
        private bool? _publishedToPortal = null;
        /// <summary>
		/// Model object property for PublishedToPortal
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "PublishedToPortal", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PublishedToPortal")]
		public virtual bool? PublishedToPortal 
		{
			get { return _publishedToPortal; }
			set
			{
				if (value == _publishedToPortal) return;
				
				_publishedToPortal = value;
				OnPropertyChanged(value, "PublishedToPortal");
			}
		}

        

		#endregion
        #region Formatted Name Properties

        #endregion

    }
}
