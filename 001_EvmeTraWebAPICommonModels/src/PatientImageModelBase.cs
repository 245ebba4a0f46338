/*
 * Exposes a patient image business object as a web API model whose properties are read lazily. The
 * first get of a property copies the matching value from the wrapped PatientImageBLL into a
 * private field, and later gets return that field. A boolean for each property records whether its
 * field has been filled. A setter fills the field and raises the same flag, so once a value is
 * loaded or set, the business object is not read again for it. With no business object, getters
 * return their fields, which stay at their defaults until set, and UniqueNumber reports the
 * image's identity through PatientImageId.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;
using System.Linq;
using System.Web;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The generic base is closed over PatientImageBLL. Every property is virtual, so a subclass
    /// can replace any of them, and subclasses can also read the protected bllObj field directly.
    /// </summary>
    public class PatientImageModelBase : EntityModelBase<PatientImageBLL>
    {
        /// <summary>
        /// One flag per property, all false at construction. Once a flag turns true, its field is
        /// the value the getter returns from then on, whether it was filled from the business
        /// object or by a setter. Nothing in this class resets a flag, so a loaded value stays
        /// fixed for the model's lifetime.
        /// </summary>
        private bool initappointmentid;
        private bool initencounterid;
        private bool initreferralinboundid;
        private bool initradiologyid;
        private bool initreferraloutboundid;
        private bool initlabid;
        private bool initpatientid;
        private bool initaccommodationapplicationid;
        private bool initimgtypeid;
        private bool initimgtagid;
        private bool initpublishedtoportal;
        private bool initimagedata;
        private bool initpatientimageid;
        private bool initannotation;
        private bool initimageformat;
        private bool initindexingnote;
        private bool initreviewnote;
        private bool initencounternoteassociation;
        private bool initencounternoteid;
        private bool initpatientinjuryid;
        private bool initpatientformid;
        private bool initfrmelementid;
        private bool initdonotpublishreason;
        private bool initexternalid;
        private bool initarchivestatus;
        private bool initarchivename;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
        /// <summary>
        /// Backing fields follow the same order as the flags. Their nullable types let a value that
        /// was never loaded or set read as null.
        /// </summary>
        private int? _appointmentid;
        private int? _encounterid;
        private int? _referralinboundid;
        private int? _radiologyid;
        private int? _referraloutboundid;
        private int? _labid;
        private int? _patientid;
        private int? _accommodationapplicationid;
        private int? _imgtypeid;
        private int? _imgtagid;
        private bool? _publishedtoportal;
        /// <summary>
        /// Image bytes and annotation bytes are held by reference. Assigning here stores the very
        /// array that was handed over, so later changes to that array's contents show through the
        /// model.
        /// </summary>
        private byte[] _imagedata;
        private int? _patientimageid;
        private byte[] _annotation;
        private SupportedImageFormat? _imageformat;
        private string _indexingnote;
        private string _reviewnote;
        private EncounterNoteAssociation? _encounternoteassociation;
        private int? _encounternoteid;
        private int? _patientinjuryid;
        private int? _patientformid;
        private int? _frmelementid;
        private string _donotpublishreason;
        private string _externalid;
        private ArchiveStatus? _archivestatus;
        private string _archivename;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
        /// <summary>
        /// Readonly, so only the constructors can fix it. The parameterless constructor leaves it
        /// null, and every getter checks for that before touching it.
        /// </summary>
        protected readonly PatientImageBLL bllObj;

        /// <summary>
        /// Leaves bllObj null, so the model is populated only through its setters. Each property
        /// not yet set reads as null.
        /// </summary>
        protected PatientImageModelBase()
        {
        }

        /// <summary>
        /// Hands the business object to the base and also keeps it here for the lazy getters. No
        /// values are copied at construction, so the business object is read only for properties
        /// that are actually accessed.
        /// </summary>
        protected PatientImageModelBase(PatientImageBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Shows the pattern every property below repeats. Suppose the business object's
        /// AppointmentId is 42: the first get raises the flag and copies 42. If the business
        /// object's value later becomes 7, this getter still returns 42.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Appointment ID", Hint = ("The Appointment that the Image is associated with."))]
        public virtual int? AppointmentId
        {
            get
            {
                // The flag is raised before the business object is read. If that read throws, the
                // flag stays true and later gets return the unfilled field instead of trying
                // again.
                if (bllObj != null && (!initappointmentid))
                {
                    initappointmentid = true;
                    this._appointmentid = bllObj.AppointmentId;
                }
                return this._appointmentid;
            }
            // Setting null still counts as a value. The flag goes true, so a later get returns
            // null rather than falling back to the business object's value.
            set
            {
                this._appointmentid = value;
                initappointmentid = true;
            }
        }

        /// <summary>
        /// If the setter runs before any get, the business object's EncounterId is never read. For
        /// example, setting 7 over a business object holding 3 gives 7 here, and this setter leaves
        /// the business object's own value as it was.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Encounter ID", Hint = ("The Encounter the Image is associated with."))]
        public virtual int? EncounterId
        {
            get
            {
                if (bllObj != null && (!initencounterid))
                {
                    initencounterid = true;
                    this._encounterid = bllObj.EncounterId;
                }
                return this._encounterid;
            }
            set
            {
                this._encounterid = value;
                initencounterid = true;
            }
        }

        /// <summary>
        /// Like the other setters, this one writes only the model's field. The wrapped business
        /// object is not updated from here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Inbound Referral ID", Hint = ("The Inbound Referral that the Image is associated with."))]
        public virtual int? ReferralInboundId
        {
            get
            {
                if (bllObj != null && (!initreferralinboundid))
                {
                    initreferralinboundid = true;
                    this._referralinboundid = bllObj.ReferralInboundId;
                }
                return this._referralinboundid;
            }
            set
            {
                this._referralinboundid = value;
                initreferralinboundid = true;
            }
        }

        /// <summary>
        /// MaxLength 9 on the numeric ID properties is metadata only. Nothing in this class checks
        /// it, so a setter accepts any int value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Radiology ID", Hint = ("The Radiology Order that the Image is associated with."))]
        public virtual int? RadiologyId
        {
            get
            {
                if (bllObj != null && (!initradiologyid))
                {
                    initradiologyid = true;
                    this._radiologyid = bllObj.RadiologyId;
                }
                return this._radiologyid;
            }
            set
            {
                this._radiologyid = value;
                initradiologyid = true;
            }
        }

        /// <summary>
        /// Same lazy read-once pattern as the other association IDs. A null value means neither the
        /// business object nor a setter has supplied one.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Outbound Referral ID", Hint = ("The Outbound Referral that the Image is associated with."))]
        public virtual int? ReferralOutboundId
        {
            get
            {
                if (bllObj != null && (!initreferraloutboundid))
                {
                    initreferraloutboundid = true;
                    this._referraloutboundid = bllObj.ReferralOutboundId;
                }
                return this._referraloutboundid;
            }
            set
            {
                this._referraloutboundid = value;
                initreferraloutboundid = true;
            }
        }

        /// <summary>
        /// Follows the same pattern: read from the business object on first get unless the setter
        /// already ran.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Lab ID", Hint = ("The Order that the Image is associated with."))]
        public virtual int? LabId
        {
            get
            {
                if (bllObj != null && (!initlabid))
                {
                    initlabid = true;
                    this._labid = bllObj.LabId;
                }
                return this._labid;
            }
            set
            {
                this._labid = value;
                initlabid = true;
            }
        }

        /// <summary>
        /// The metadata marks this Required, but neither the getter nor the setter enforces it. A
        /// model without a business object reports null until a value is set.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Patient ID", Hint = ("The Patient the image is linked to."), Required = true)]
        public virtual int? PatientId
        {
            get
            {
                if (bllObj != null && (!initpatientid))
                {
                    initpatientid = true;
                    this._patientid = bllObj.PatientId;
                }
                return this._patientid;
            }
            set
            {
                this._patientid = value;
                initpatientid = true;
            }
        }

        /// <summary>
        /// Loaded the same way. The value is never checked against any other ID in this class.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Accommodation Application ID", Hint = ("The unique number of the Accommodation Application."))]
        public virtual int? AccommodationApplicationId
        {
            get
            {
                if (bllObj != null && (!initaccommodationapplicationid))
                {
                    initaccommodationapplicationid = true;
                    this._accommodationapplicationid = bllObj.AccommodationApplicationId;
                }
                return this._accommodationapplicationid;
            }
            set
            {
                this._accommodationapplicationid = value;
                initaccommodationapplicationid = true;
            }
        }

        /// <summary>
        /// Also marked Required in metadata and, like PatientId, not enforced here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Type", Hint = ("The Image Type."), Required = true)]
        public virtual int? ImgTypeId
        {
            get
            {
                if (bllObj != null && (!initimgtypeid))
                {
                    initimgtypeid = true;
                    this._imgtypeid = bllObj.ImgTypeId;
                }
                return this._imgtypeid;
            }
            set
            {
                this._imgtypeid = value;
                initimgtypeid = true;
            }
        }

        /// <summary>
        /// Optional tag ID, read once from the business object or taken from the setter.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Tag", Hint = ("The Image Tag."))]
        public virtual int? ImgTagId
        {
            get
            {
                if (bllObj != null && (!initimgtagid))
                {
                    initimgtagid = true;
                    this._imgtagid = bllObj.ImgTagId;
                }
                return this._imgtagid;
            }
            set
            {
                this._imgtagid = value;
                initimgtagid = true;
            }
        }

        /// <summary>
        /// bool? gives three states: true, false, and null when the value was neither loaded nor
        /// set. The BooleanNullable logical type in the metadata matches those three states.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.BooleanNullable, Label = "Published to Portal", Hint = ("When true, the Image will be available on the Web Portal."))]
        public virtual bool? PublishedToPortal
        {
            get
            {
                if (bllObj != null && (!initpublishedtoportal))
                {
                    initpublishedtoportal = true;
                    this._publishedtoportal = bllObj.PublishedToPortal;
                }
                return this._publishedtoportal;
            }
            set
            {
                this._publishedtoportal = value;
                initpublishedtoportal = true;
            }
        }

        /// <summary>
        /// With a business object, its ImageData getter runs only when this property is first read,
        /// and the array it returns is kept. Models whose image bytes are never accessed never read
        /// them. Without a business object, this returns null until an array is set.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.ByteArray, Label = "Image Data", Hint = ("The Patient Image."))]
        public virtual byte[] ImageData
        {
            get
            {
                if (bllObj != null && (!initimagedata))
                {
                    initimagedata = true;
                    this._imagedata = bllObj.ImageData;
                }
                return this._imagedata;
            }
            set
            {
                this._imagedata = value;
                initimagedata = true;
            }
        }

        /// <summary>
        /// UniqueNumber below reads this property, so reading UniqueNumber also triggers this lazy
        /// load. Its metadata uses NumericIdNullable, unlike the NumericId used by the other ID
        /// properties.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericIdNullable, Label = "Patient Image ID", Hint = ("Patient Image Unique Number."))]
        public virtual int? PatientImageId
        {
            get
            {
                if (bllObj != null && (!initpatientimageid))
                {
                    initpatientimageid = true;
                    this._patientimageid = bllObj.PatientImageId;
                }
                return this._patientimageid;
            }
            set
            {
                this._patientimageid = value;
                initpatientimageid = true;
            }
        }

        /// <summary>
        /// Handled like ImageData: the array reference is fetched once on first read and held, or
        /// replaced wholesale by the setter.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.ByteArray, Label = "Annotation", Hint = ("Annotations related to an image."))]
        public virtual byte[] Annotation
        {
            get
            {
                if (bllObj != null && (!initannotation))
                {
                    initannotation = true;
                    this._annotation = bllObj.Annotation;
                }
                return this._annotation;
            }
            set
            {
                this._annotation = value;
                initannotation = true;
            }
        }

        /// <summary>
        /// Nullable enum, marked Required in metadata. An unloaded or unset value reads as null,
        /// not as the enum's first member.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Enumeration, Label = "Image Format", Hint = ("Image format for this image."), Required = true)]
        public virtual SupportedImageFormat? ImageFormat
        {
            get
            {
                if (bllObj != null && (!initimageformat))
                {
                    initimageformat = true;
                    this._imageformat = bllObj.ImageFormat;
                }
                return this._imageformat;
            }
            set
            {
                this._imageformat = value;
                initimageformat = true;
            }
        }

        /// <summary>
        /// The text is kept exactly as loaded or set. No HTML encoding or decoding happens in this
        /// class, even though the logical type is HtmlString.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.HtmlString, Label = "Indexing Note", Hint = ("Use this note when indexing an image."))]
        public virtual string IndexingNote
        {
            get
            {
                if (bllObj != null && (!initindexingnote))
                {
                    initindexingnote = true;
                    this._indexingnote = bllObj.IndexingNote;
                }
                return this._indexingnote;
            }
            set
            {
                this._indexingnote = value;
                initindexingnote = true;
            }
        }

        /// <summary>
        /// Same handling as IndexingNote: stored and returned unchanged, with no length limit in
        /// its metadata.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.HtmlString, Label = "Review Note", Hint = ("Use this note when reviewing an image."))]
        public virtual string ReviewNote
        {
            get
            {
                if (bllObj != null && (!initreviewnote))
                {
                    initreviewnote = true;
                    this._reviewnote = bllObj.ReviewNote;
                }
                return this._reviewnote;
            }
            set
            {
                this._reviewnote = value;
                initreviewnote = true;
            }
        }

        /// <summary>
        /// The property has the same name as its enum type. The getter reads the business object's
        /// member of that name and caches it like the others.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Enumeration, Label = "Encounter Note Association", Hint = ("Indicates if the Image was linked to the Chart or created from within the Chart."))]
        public virtual EncounterNoteAssociation? EncounterNoteAssociation
        {
            get
            {
                if (bllObj != null && (!initencounternoteassociation))
                {
                    initencounternoteassociation = true;
                    this._encounternoteassociation = bllObj.EncounterNoteAssociation;
                }
                return this._encounternoteassociation;
            }
            set
            {
                this._encounternoteassociation = value;
                initencounternoteassociation = true;
            }
        }

        /// <summary>
        /// Lazily loaded ID; it is independent of EncounterNoteAssociation, and nothing here keeps
        /// the two consistent.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Encounter Note Id", Hint = ("The unique number of the Encounter Note that the Image is associated with."))]
        public virtual int? EncounterNoteId
        {
            get
            {
                if (bllObj != null && (!initencounternoteid))
                {
                    initencounternoteid = true;
                    this._encounternoteid = bllObj.EncounterNoteId;
                }
                return this._encounternoteid;
            }
            set
            {
                this._encounternoteid = value;
                initencounternoteid = true;
            }
        }

        /// <summary>
        /// Read once from the business object on first access unless the setter has already
        /// supplied a value.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Patient Injury Id", Hint = ("The unique number of the Patient Injury."))]
        public virtual int? PatientInjuryId
        {
            get
            {
                if (bllObj != null && (!initpatientinjuryid))
                {
                    initpatientinjuryid = true;
                    this._patientinjuryid = bllObj.PatientInjuryId;
                }
                return this._patientinjuryid;
            }
            set
            {
                this._patientinjuryid = value;
                initpatientinjuryid = true;
            }
        }

        /// <summary>
        /// Same lazy pattern. The field and the flag are separate from those of PatientInjuryId, so
        /// each loads on its own.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Patient Injury Id", Hint = ("The unique number of the patient form."))]
        public virtual int? PatientFormId
        {
            get
            {
                if (bllObj != null && (!initpatientformid))
                {
                    initpatientformid = true;
                    this._patientformid = bllObj.PatientFormId;
                }
                return this._patientformid;
            }
            set
            {
                this._patientformid = value;
                initpatientformid = true;
            }
        }

        /// <summary>
        /// Loaded and cached independently of PatientFormId; setting one does not affect the other.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericId, Label = "Form Element Id", Hint = ("The unique number of the form element."))]
        public virtual int? FrmElementId
        {
            get
            {
                if (bllObj != null && (!initfrmelementid))
                {
                    initfrmelementid = true;
                    this._frmelementid = bllObj.FrmElementId;
                }
                return this._frmelementid;
            }
            set
            {
                this._frmelementid = value;
                initfrmelementid = true;
            }
        }

        /// <summary>
        /// MaxLength 250 is declared only as metadata. The setter stores longer strings unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Character, Label = "Do not Publish Reason", Hint = ("Optional reason that an Image is not available on the Web Portal."))]
        public virtual string DoNotPublishReason
        {
            get
            {
                if (bllObj != null && (!initdonotpublishreason))
                {
                    initdonotpublishreason = true;
                    this._donotpublishreason = bllObj.DoNotPublishReason;
                }
                return this._donotpublishreason;
            }
            set
            {
                this._donotpublishreason = value;
                initdonotpublishreason = true;
            }
        }

        /// <summary>
        /// A 2000-character limit is declared in metadata and not checked here. Any string,
        /// including null or empty, is stored as given.
        /// </summary>
        [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.Character, Label = "External Id", Hint = ("An Id from an external system."))]
        public virtual string ExternalId
        {
            get
            {
                if (bllObj != null && (!initexternalid))
                {
                    initexternalid = true;
                    this._externalid = bllObj.ExternalId;
                }
                return this._externalid;
            }
            set
            {
                this._externalid = value;
                initexternalid = true;
            }
        }

        /// <summary>
        /// Like EncounterNoteAssociation, this shares its enum type's name. Null means neither
        /// loaded nor set.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Enumeration, Label = "Archive Status", Hint = ("The Archive Status of the image."))]
        public virtual ArchiveStatus? ArchiveStatus
        {
            get
            {
                if (bllObj != null && (!initarchivestatus))
                {
                    initarchivestatus = true;
                    this._archivestatus = bllObj.ArchiveStatus;
                }
                return this._archivestatus;
            }
            set
            {
                this._archivestatus = value;
                initarchivestatus = true;
            }
        }

        /// <summary>
        /// Plain string, read once and cached. The 200-character limit is declared only as
        /// metadata.
        /// </summary>
        [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.Character, Label = "Archive Name", Hint = ("The name of the image as it is stored in the cloud."))]
        public virtual string ArchiveName
        {
            get
            {
                if (bllObj != null && (!initarchivename))
                {
                    initarchivename = true;
                    this._archivename = bllObj.ArchiveName;
                }
                return this._archivename;
            }
            set
            {
                this._archivename = value;
                initarchivename = true;
            }
        }

        /// <summary>
        /// The create, update and delete user and date fields follow the same lazy pattern and are
        /// writable like any other property. Nothing in this class stamps them automatically.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Character, Label = "Create User", Hint = "")]
        public virtual string CreateUser
        {
            get
            {
                if (bllObj != null && (!initcreateuser))
                {
                    initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }
                return this._createuser;
            }
            set
            {
                this._createuser = value;
                initcreateuser = true;
            }
        }

        /// <summary>
        /// DateTime fields carry MaxLength 0 in their metadata. The value is returned exactly as
        /// the business object or the setter provided it.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Create Date", Hint = "")]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (bllObj != null && (!initcreatedate))
                {
                    initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            set
            {
                this._createdate = value;
                initcreatedate = true;
            }
        }

        /// <summary>
        /// Same caching as CreateUser: the first read fixes the value unless a setter already ran.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Character, Label = "Update User", Hint = "")]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && (!initupdateuser))
                {
                    initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set
            {
                this._updateuser = value;
                initupdateuser = true;
            }
        }

        /// <summary>
        /// A later change to the business object's UpdateDate after the first read is not seen
        /// through this property.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Update Date", Hint = "")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && (!initupdatedate))
                {
                    initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set
            {
                this._updatedate = value;
                initupdatedate = true;
            }
        }

        /// <summary>
        /// Set only through this setter or copied from the business object; no logic here derives
        /// it from DeleteDate.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Character, Label = "Delete User", Hint = "")]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && (!initdeleteuser))
                {
                    initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set
            {
                this._deleteuser = value;
                initdeleteuser = true;
            }
        }

        /// <summary>
        /// Reads as null when the business object holds no value or when the model has no business
        /// object.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Delete Date", Hint = "")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (bllObj != null && (!initdeletedate))
                {
                    initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set
            {
                this._deletedate = value;
                initdeletedate = true;
            }
        }

        /// <summary>
        /// Overrides the base identity with PatientImageId and has no setter of its own. To change
        /// the identity, set PatientImageId, which this getter then returns. With no business
        /// object and no value set, it returns null.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.PatientImageId; }
        }
    }
}
