/*
 * Holds one patient image record as a set of change-notifying properties. Most of them are
 * nullable so that an unsaved or partly filled record can exist. Every setter works the same way:
 * it compares the incoming value with its private backing field and returns early when they are
 * equal. Otherwise it stores the value and passes it to the inherited OnPropertyChanged. The
 * attributes only describe each property (label, required, maximum length); none of them is
 * enforced when a value is assigned. UniqueNumber aliases PatientImageId, and the static
 * FriendlyName and EntityName give fixed names for the record type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;


namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// This class represents the properties and methods of a PatientImageModel DataRecord, meaning each 
	/// instance of a PatientImageModel.  This Record does not specifically belong to one BO and can be used across different BOs.
	/// </summary>
	public class PatientImageModelBase : EntityModelBase
		{
		 /// <summary>
		 /// Plain flag, independent of ImageData. Nothing in this class sets it when ImageData
		 /// changes, so it holds whatever was last assigned and starts as false after construction.
		 /// </summary>
		 private bool _imageDataChanged;
		/// <summary>
		/// Image Changed
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Changed", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Image Changed")]
		public virtual bool ImageDataChanged
		{
			get{ return _imageDataChanged; }
			set
			{
				// The equality guard keeps repeated assignments quiet. Setting false when the
				// field is already false returns here, and OnPropertyChanged is not called. Every
				// setter below repeats this guard, so notifications fire only on real changes.
				if (value == _imageDataChanged) return;
				_imageDataChanged = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Each of the nullable link IDs uses null to mean "not linked". The record can be tied to
		 /// any combination of appointment, encounter, referral, radiology, lab, form or injury at
		 /// once, because nothing here makes them exclusive.
		 /// </summary>
		 private Int32? _appointmentId;
		/// <summary>
		/// The Appointment that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment ID", Description = "", Hint = "The Appointment that the Image is associated with.", ParentTable = "")]
		[DisplayName("Appointment ID")]
		public virtual Int32? AppointmentId
		{
			get{ return _appointmentId; }
			set
			{
				// Comparison on Int32? is lifted. Null against null is equal, so assigning null to
				// an unset ID does nothing. Null against 5 is unequal, so setting 5 notifies, and
				// setting 5 again does not.
				if (value == _appointmentId) return;
				_appointmentId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _encounterId;
		/// <summary>
		/// The Encounter the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The Encounter the Image is associated with.", ParentTable = "")]
		[DisplayName("Encounter ID")]
		public virtual Int32? EncounterId
		{
			get{ return _encounterId; }
			set
			{
				if (value == _encounterId) return;
				_encounterId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _referralInboundId;
		/// <summary>
		/// The Inbound Referral that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inbound Referral ID", Description = "", Hint = "The Inbound Referral that the Image is associated with.", ParentTable = "")]
		[DisplayName("Inbound Referral ID")]
		public virtual Int32? ReferralInboundId
		{
			get{ return _referralInboundId; }
			set
			{
				if (value == _referralInboundId) return;
				_referralInboundId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _radiologyId;
		/// <summary>
		/// The Radiology Order that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology ID", Description = "", Hint = "The Radiology Order that the Image is associated with.", ParentTable = "")]
		[DisplayName("Radiology ID")]
		public virtual Int32? RadiologyId
		{
			get{ return _radiologyId; }
			set
			{
				if (value == _radiologyId) return;
				_radiologyId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _referralOutboundId;
		/// <summary>
		/// The Outbound Referral that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outbound Referral ID", Description = "", Hint = "The Outbound Referral that the Image is associated with.", ParentTable = "")]
		[DisplayName("Outbound Referral ID")]
		public virtual Int32? ReferralOutboundId
		{
			get{ return _referralOutboundId; }
			set
			{
				if (value == _referralOutboundId) return;
				_referralOutboundId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _labId;
		/// <summary>
		/// The Order that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab ID", Description = "", Hint = "The Order that the Image is associated with.", ParentTable = "")]
		[DisplayName("Lab ID")]
		public virtual Int32? LabId
		{
			get{ return _labId; }
			set
			{
				if (value == _labId) return;
				_labId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The type is nullable even though the property is marked Required. A new instance can
		 /// therefore exist without a patient, and the RequiredAttribute reports the null only when
		 /// DataAnnotations validation is run on the object.
		 /// </summary>
		 private Int32? _patientId;
		/// <summary>
		/// The Patient the image is linked to.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "The Patient the image is linked to.", ParentTable = "")]
		[DisplayName("Patient ID")]
		[Required(ErrorMessage = "Patient ID is required")]
		public virtual Int32? PatientId
		{
			get{ return _patientId; }
			set
			{
				// Same guard as above. Clearing a required ID back to null is accepted and
				// notified like any other change.
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _accommodationApplicationId;
		/// <summary>
		/// The unique number of the Accommodation Application.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Accommodation Application ID", Description = "", Hint = "The unique number of the Accommodation Application.", ParentTable = "")]
		[DisplayName("Accommodation Application ID")]
		public virtual Int32? AccommodationApplicationId
		{
			get{ return _accommodationApplicationId; }
			set
			{
				if (value == _accommodationApplicationId) return;
				_accommodationApplicationId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Works the same way as PatientId: the Required attribute catches a null type only at
		 /// validation time, while assignment accepts null freely.
		 /// </summary>
		 private Int32? _imgTypeId;
		/// <summary>
		/// The Image Type.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "The Image Type.", ParentTable = "")]
		[DisplayName("Type")]
		[Required(ErrorMessage = "Type is required")]
		public virtual Int32? ImgTypeId
		{
			get{ return _imgTypeId; }
			set
			{
				if (value == _imgTypeId) return;
				_imgTypeId = value;
				OnPropertyChanged(value);
			}
		}
		 private Int32? _imgTagId;
		/// <summary>
		/// The Image Tag.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "The Image Tag.", ParentTable = "")]
		[DisplayName("Tag")]
		public virtual Int32? ImgTagId
		{
			get{ return _imgTagId; }
			set
			{
				if (value == _imgTagId) return;
				_imgTagId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Three states are kept apart here: null, true and false. Going from null to false counts
		 /// as a change and notifies, even though both may read as "not published" to a caller.
		 /// </summary>
		 private bool? _publishedToPortal;
		/// <summary>
		/// When true, the Image will be available on the Web Portal.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Published to Portal", Description = "", Hint = "When true, the Image will be available on the Web Portal.", ParentTable = "")]
		[DisplayName("Published to Portal")]
		public virtual bool? PublishedToPortal
		{
			get{ return _publishedToPortal; }
			set
			{
				if (value == _publishedToPortal) return;
				_publishedToPortal = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Holds the image content as a single string, with no size check in the setter. The
		 /// comparison on the next assignment therefore runs over the whole string.
		 /// </summary>
		 private string _imageData;
		/// <summary>
		/// The Patient Image.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Data", Description = "", Hint = "The Patient Image.", ParentTable = "")]
		[DisplayName("Image Data")]
		public virtual string ImageData
		{
			get{ return _imageData; }
			set
			{
				// String == compares content ordinally, not by reference. A different string
				// instance with identical characters returns early, while "abc" and "ABC" count as
				// different and notify.
				if (value == _imageData) return;
				_imageData = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Acts as the record's key. UniqueNumber reads and writes this same field through this
		 /// property.
		 /// </summary>
		 private Int32? _patientImageId;
		/// <summary>
		/// Patient Image Unique Number.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Image ID", Description = "", Hint = "Patient Image Unique Number.", ParentTable = "")]
		[DisplayName("Patient Image ID")]
		public virtual Int32? PatientImageId
		{
			get{ return _patientImageId; }
			set
			{
				if (value == _patientImageId) return;
				_patientImageId = value;
				OnPropertyChanged(value);
			}
		}
		 private string _annotation;
		/// <summary>
		/// Annotations related to an image.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Annotation", Description = "", Hint = "Annotations related to an image.", ParentTable = "")]
		[DisplayName("Annotation")]
		public virtual string Annotation
		{
			get{ return _annotation; }
			set
			{
				if (value == _annotation) return;
				_annotation = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Required, yet nullable like the IDs, so an unset format is null rather than the enum's
		 /// default member. Validation reports it as missing.
		 /// </summary>
		 private SupportedImageFormat? _imageFormat;
		/// <summary>
		/// Image format for this image.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Format", Description = "", Hint = "Image format for this image.", ParentTable = "")]
		[DisplayName("Image Format")]
		[Required(ErrorMessage = "Image Format is required")]
		public virtual SupportedImageFormat? ImageFormat
		{
			get{ return _imageFormat; }
			set
			{
				// Lifted equality on the nullable enum compares the underlying values. Any two
				// distinct members, or a member against null, are treated as a change.
				if (value == _imageFormat) return;
				_imageFormat = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Free-text notes without a length attribute, so no DataAnnotations length check applies
		 /// to them.
		 /// </summary>
		 private string _indexingNote;
		/// <summary>
		/// Use this note when indexing an image.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Indexing Note", Description = "", Hint = "Use this note when indexing an image.", ParentTable = "")]
		[DisplayName("Indexing Note")]
		public virtual string IndexingNote
		{
			get{ return _indexingNote; }
			set
			{
				if (value == _indexingNote) return;
				_indexingNote = value;
				OnPropertyChanged(value);
			}
		}
		 private string _reviewNote;
		/// <summary>
		/// Use this note when reviewing an image.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Review Note", Description = "", Hint = "Use this note when reviewing an image.", ParentTable = "")]
		[DisplayName("Review Note")]
		public virtual string ReviewNote
		{
			get{ return _reviewNote; }
			set
			{
				if (value == _reviewNote) return;
				_reviewNote = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The property has the same name as its enum type. C# allows this, and within this class
		 /// an unqualified EncounterNoteAssociation resolves to the type or the property depending
		 /// on where it is used.
		 /// </summary>
		 private EncounterNoteAssociation? _encounterNoteAssociation;
		/// <summary>
		/// Indicates if the Image was linked to the Chart or created from within the Chart.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Association", Description = "", Hint = "Indicates if the Image was linked to the Chart or created from within the Chart.", ParentTable = "")]
		[DisplayName("Encounter Note Association")]
		public virtual EncounterNoteAssociation? EncounterNoteAssociation
		{
			get{ return _encounterNoteAssociation; }
			set
			{
				// Same guard. Null and each enum member are distinct values here.
				if (value == _encounterNoteAssociation) return;
				_encounterNoteAssociation = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The note ID is stored independently of the association value above. Nothing here keeps
		 /// the two consistent when one of them changes.
		 /// </summary>
		 private Int32? _encounterNoteId;
		/// <summary>
		/// The unique number of the Encounter Note that the Image is associated with.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "The unique number of the Encounter Note that the Image is associated with.", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		public virtual Int32? EncounterNoteId
		{
			get{ return _encounterNoteId; }
			set
			{
				if (value == _encounterNoteId) return;
				_encounterNoteId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Optional link, null when unset, handled by the same guard and notification as the other
		 /// IDs.
		 /// </summary>
		 private Int32? _patientInjuryId;
		/// <summary>
		/// The unique number of the Patient Injury.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "The unique number of the Patient Injury.", ParentTable = "")]
		[DisplayName("Patient Injury Id")]
		public virtual Int32? PatientInjuryId
		{
			get{ return _patientInjuryId; }
			set
			{
				if (value == _patientInjuryId) return;
				_patientInjuryId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Optional link, null when unset. Its metadata is the only place that describes it; the
		 /// setter is identical to the others.
		 /// </summary>
		 private Int32? _patientFormId;
		/// <summary>
		/// The unique number of the patient form.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "The unique number of the patient form.", ParentTable = "")]
		[DisplayName("Patient Injury Id")]
		public virtual Int32? PatientFormId
		{
			get{ return _patientFormId; }
			set
			{
				if (value == _patientFormId) return;
				_patientFormId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Optional link to a form element, stored and compared like the other nullable IDs.
		 /// </summary>
		 private Int32? _frmElementId;
		/// <summary>
		/// The unique number of the form element.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Form Element Id", Description = "", Hint = "The unique number of the form element.", ParentTable = "")]
		[DisplayName("Form Element Id")]
		public virtual Int32? FrmElementId
		{
			get{ return _frmElementId; }
			set
			{
				if (value == _frmElementId) return;
				_frmElementId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The 250-character limit is checked only when DataAnnotations validation runs; the
		 /// setter stores longer strings as given. MaxLengthAttribute treats null as valid, so an
		 /// empty reason passes.
		 /// </summary>
		 private string _doNotPublishReason;
		/// <summary>
		/// Optional reason that an Image is not available on the Web Portal.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do not Publish Reason", Description = "", Hint = "Optional reason that an Image is not available on the Web Portal.", ParentTable = "")]
		[DisplayName("Do not Publish Reason")]
		[MaxLength(250, ErrorMessage = "Do not Publish Reason exceeds maximum length of 250")]
		public virtual string DoNotPublishReason
		{
			get{ return _doNotPublishReason; }
			set
			{
				if (value == _doNotPublishReason) return;
				_doNotPublishReason = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Same arrangement with a 2000-character limit: enforced by validation only, and null is
		 /// allowed.
		 /// </summary>
		 private string _externalId;
		/// <summary>
		/// An Id from an external system.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "External Id", Description = "", Hint = "An Id from an external system.", ParentTable = "")]
		[DisplayName("External Id")]
		[MaxLength(2000, ErrorMessage = "External Id exceeds maximum length of 2000")]
		public virtual string ExternalId
		{
			get{ return _externalId; }
			set
			{
				if (value == _externalId) return;
				_externalId = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The property again shares its name with its enum type. Null stands for no status
		 /// recorded.
		 /// </summary>
		 private ArchiveStatus? _archiveStatus;
		/// <summary>
		/// The Archive Status of the image.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Archive Status", Description = "", Hint = "The Archive Status of the image.", ParentTable = "")]
		[DisplayName("Archive Status")]
		public virtual ArchiveStatus? ArchiveStatus
		{
			get{ return _archiveStatus; }
			set
			{
				if (value == _archiveStatus) return;
				_archiveStatus = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// The 200-character limit applies at validation time only. The setter stores any length.
		 /// </summary>
		 private string _archiveName;
		/// <summary>
		/// The name of the image as it is stored in the cloud.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Archive Name", Description = "", Hint = "The name of the image as it is stored in the cloud.", ParentTable = "")]
		[DisplayName("Archive Name")]
		[MaxLength(200, ErrorMessage = "Archive Name exceeds maximum length of 200")]
		public virtual string ArchiveName
		{
			get{ return _archiveName; }
			set
			{
				if (value == _archiveName) return;
				_archiveName = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Audit field, one of the create, update and delete user and date pairs. They carry no
		 /// summary and work exactly like the other properties. Their 60-character limits on user
		 /// names are validation-only.
		 /// </summary>
		 private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get{ return _createUser; }
			set
			{
				if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// DateTime equality compares ticks and ignores Kind. Assigning a value that differs from
		 /// the stored one only in Kind returns early, so the stored Kind stays as it was.
		 /// </summary>
		 private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get{ return _createDate; }
			set
			{
				if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value);
			}
		}
		 private string _updateUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get{ return _updateUser; }
			set
			{
				if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Same ticks-only comparison as CreateDate. A null date counts as different from any set
		 /// date.
		 /// </summary>
		 private DateTime? _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get{ return _updateDate; }
			set
			{
				if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value);
			}
		}
		 private string _deleteUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get{ return _deleteUser; }
			set
			{
				if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Null until set. The same ticks-only comparison applies.
		 /// </summary>
		 private DateTime? _deleteDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get{ return _deleteDate; }
			set
			{
				if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}
		 /// <summary>
		 /// Overrides the base member with its own backing field and the same guarded setter. The
		 /// version value is kept as a string.
		 /// </summary>
		 private string _rowVersion;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get{ return _rowVersion; }
			set
			{
				if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Lets base-class code reach the key without knowing its property name. Setting
		/// UniqueNumber to 42 routes through PatientImageId's setter, so the equality guard applies
		/// there and the notification is raised from that setter. No separate field exists for
		/// UniqueNumber.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return this.PatientImageId; }
			set { this.PatientImageId = value;}
		}



		/// <summary>
		/// A user friendly name for this item which can be used in both code and user interfaces.
		//This property is localizable.
		/// </summary>
		public static string FriendlyName
		{
			// Static, so it can be read without an instance. The getter returns the same literal
			// on every call.
			get { return "Patient Image"; }
		}



		/// <summary>
		/// Gets the entity name which is the name that is stored in the backend database.
		//This property is not localizable.
		/// </summary>
		public static string EntityName
		{
			// Static fixed name for the stored entity, kept apart from FriendlyName so that
			// display text and storage name can differ.
			get { return "PatientImage"; }
		}

		/// <summary>
		/// Leaves every field at its default: null for the nullable and string fields, and false
		/// for the image-changed flag. No notification fires during construction.
		/// </summary>
		public PatientImageModelBase()
		{
		
		}

						
						}
}
