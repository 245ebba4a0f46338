/*
 * Holds one immunization record as a set of bindable properties, each kept in its own private
 * field. Every property in the definitions region uses the same setter: it returns early when the
 * new value equals the stored one, and otherwise stores the value and calls OnPropertyChanged with
 * the new value and the property's name. Attributes on each property carry metadata:
 * PropertyDescription and DisplayName give labels and lengths, while the DataAnnotations Required
 * and MaxLength attributes give rules that validators enforce apart from the setters. UniqueNumber
 * forwards to ImmunizationId, and the Modifiers list sits outside the notification pattern.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Collections.Generic;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    public class ImmunizationModelBase : EntityModelBase
     {
        #region Property Fields
        /// <summary>
        /// The backing fields start at their language defaults. _isAllocated starts false, and
        /// every other field is a string or a nullable type, so it starts null. A new model
        /// therefore reports null for everything except IsAllocated until some setter runs.
        /// </summary>
        private bool _isAllocated;
        private string _displayText;
        private bool? _onSite;
        private string _onSiteDisplay;
        private int? _customVaccineTypeId;
        private ImmVaccineType? _vaccineType;
        private int? _immunizationId;
        private int? _patientId;
        private int? _encounterId;
        private int? _clinicalCodeId;
        private string _code;
        private string _inputCode;
        private string _description;
        private string _shortDescription;
        private BillStatus? _billStatus;
        private int? _orderingUserId;
        private string _note;
        private string _reason;
        private string _route;
        private string _site;
        private string _dose;
        private string _manufacturer;
        private string _lot;
        private DateTime? _expirationDate;
        private bool? _visProvided;
        private DateTime? _visDate;
        private DateTime? _immunizationDate;
        private bool? _restricted;
        private bool? _showOnStatement;
        private bool? _includeInComplianceCheck;
        private DateTime? _completedDate;
        private int? _completedBy;
        private string _actionGuid;
        private string _ndcCode;
        private DateTime? _registrySentDate;
        private bool? _includedInLocalInventory;
        private string _units;
        private bool? _verified;
        private int? _doseNumber;
        private bool? _seriesComplete;
        private WhiteboardStatus? _whiteboardStatus;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// _rowVersion backs the RowVersion override further down. Because the property is an
        /// override, any access to RowVersion reads and writes this field, even when it goes
        /// through a base-class reference.
        /// </summary>
        private string _rowVersion;
        #endregion
        #region Property Definitions
        /// <summary>
        /// IsAllocated is the only value-type property here that is not nullable. It can hold only
        /// true or false, never "unset", and it reads false until it is assigned.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Is Allocated",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Is Allocated")]
        public virtual bool IsAllocated
        {
            get { return _isAllocated;}
            set
            {
                // This early return means OnPropertyChanged runs only on a real change. Setting
                // IsAllocated to true twice in a row gives one call; the second assignment stops
                // here.
                if (value == _isAllocated) return;
                _isAllocated = value;
                OnPropertyChanged(value, nameof(IsAllocated));
            }
        }
        /// <summary>
        /// DisplayText has no DataAnnotations length limit. Its PropertyDescription MaxLength is
        /// only metadata carried on the attribute.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Display Text",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Display Text")]
        public virtual string DisplayText
        {
            get { return _displayText;}
            set
            {
                // For strings, == compares contents, not references, so an equal string built
                // elsewhere is ignored. Null and the empty string are not equal, so replacing null
                // with "" still stores the value and calls OnPropertyChanged.
                if (value == _displayText) return;
                _displayText = value;
                OnPropertyChanged(value, nameof(DisplayText));
            }
        }

        /// <summary>
        /// OnSite is a three-state value: null, true or false. Null stays distinct from false, so
        /// code reading it has to handle all three states.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "On-Site",
        	Description = "",
        	Hint = "On-Site",
        	ParentTable = "")]
        [DisplayName("On-Site")]
        public virtual bool? OnSite
        {
            get { return _onSite;}
            set
            {
                // This comparison uses lifted nullable equality. Null compared with null is true,
                // so assigning null again returns early. Null compared with false is false, so
                // moving from null to false counts as a change and is notified.
                if (value == _onSite) return;
                _onSite = value;
                OnPropertyChanged(value, nameof(OnSite));
            }
        }
        /// <summary>
        /// OnSiteDisplay carries the same "On-Site" label and display name as OnSite, but it is
        /// stored on its own. Setting either property leaves the other unchanged.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "On-Site",
        	Description = "",
        	Hint = "On-Site",
        	ParentTable = "")]
        [DisplayName("On-Site")]
        public virtual string OnSiteDisplay
        {
            get { return _onSiteDisplay;}
            set
            {
                if (value == _onSiteDisplay) return;
                _onSiteDisplay = value;
                OnPropertyChanged(value, nameof(OnSiteDisplay));
            }
        }
        /// <summary>
        /// CustomVaccineTypeId and VaccineType are separate fields. Nothing in this class derives
        /// one from the other or clears one when the other is set.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "CUSTOM_VACCINATION_TYPE",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("CUSTOM_VACCINATION_TYPE")]
        public virtual int? CustomVaccineTypeId
        {
            get { return _customVaccineTypeId;}
            set
            {
                if (value == _customVaccineTypeId) return;
                _customVaccineTypeId = value;
                OnPropertyChanged(value, nameof(CustomVaccineTypeId));
            }
        }
        /// <summary>
        /// Enum equality compares the underlying integer values. A numeric value that matches no
        /// named ImmVaccineType member is still stored and notified like any other value.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Vaccine Type",
        	Description = "",
        	Hint = "The type of Vaccine administered.",
        	ParentTable = "")]
        [DisplayName("Vaccine Type")]
        public virtual ImmVaccineType? VaccineType
        {
            get { return _vaccineType;}
            set
            {
                if (value == _vaccineType) return;
                _vaccineType = value;
                OnPropertyChanged(value, nameof(VaccineType));
            }
        }
        /// <summary>
        /// UniqueNumber reads and writes through this property. A write made through either name
        /// ends in this setter and is reported under the name "ImmunizationId".
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Immunization ID",
        	Description = "",
        	Hint = "The unique number of the Immunization record.",
        	ParentTable = "")]
        [DisplayName("Immunization ID")]
        public virtual int? ImmunizationId
        {
            get { return _immunizationId;}
            set
            {
                if (value == _immunizationId) return;
                _immunizationId = value;
                OnPropertyChanged(value, nameof(ImmunizationId));
            }
        }
        /// <summary>
        /// DataAnnotations RequiredAttribute on a non-string value fails only for null. A PatientId
        /// of 0 or a negative number passes validation; only an unset value produces "Patient is
        /// required".
        /// </summary>
        [PropertyDescription(
        	Required = true,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Patient",
        	Description = "",
        	Hint = "The patient associated with the Immunization record.",
        	ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage="Patient is required")]
        public virtual int? PatientId
        {
            get { return _patientId;}
            set
            {
                // The setter does not enforce the Required rule. A null PatientId is stored and
                // notified like any other value, and only a later validation pass reports it.
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, nameof(PatientId));
            }
        }
        /// <summary>
        /// EncounterId has no Required attribute, so a null value passes validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Encounter",
        	Description = "",
        	Hint = "The Encounter that the Immunization was applied to.",
        	ParentTable = "")]
        [DisplayName("Encounter")]
        public virtual int? EncounterId
        {
            get { return _encounterId;}
            set
            {
                if (value == _encounterId) return;
                _encounterId = value;
                OnPropertyChanged(value, nameof(EncounterId));
            }
        }
        /// <summary>
        /// ClinicalCodeId and the Code string below are independent. Changing one leaves the other
        /// as it was.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Clinical Code",
        	Description = "",
        	Hint = "The unique number of the Clinical Code  associated with the Immunization.",
        	ParentTable = "")]
        [DisplayName("Clinical Code")]
        public virtual int? ClinicalCodeId
        {
            get { return _clinicalCodeId;}
            set
            {
                if (value == _clinicalCodeId) return;
                _clinicalCodeId = value;
                OnPropertyChanged(value, nameof(ClinicalCodeId));
            }
        }
        /// <summary>
        /// Code carries two length values. PropertyDescription MaxLength is metadata only, while
        /// DataAnnotations MaxLength(40) is what validators check. They count characters and let
        /// null pass, so a 40-character code is valid and a 41-character one fails with "Code
        /// exceeds maximum length of 40".
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 40,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Code",
        	Description = "",
        	Hint = "The billing code for the Immunization at the time the Immunization was applied.",
        	ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(40, ErrorMessage="Code exceeds maximum length of 40")]
        public virtual string Code
        {
            get { return _code;}
            set
            {
                // No length check happens here. An over-long value is stored and OnPropertyChanged
                // is called before any validator sees it.
                if (value == _code) return;
                _code = value;
                OnPropertyChanged(value, nameof(Code));
            }
        }
        /// <summary>
        /// InputCode has the same 40-character validation limit as Code, but it is stored on its
        /// own. Setting Code does not change InputCode, and setting InputCode does not change Code.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 40,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Input Code",
        	Description = "",
        	Hint = "The Input Code for the Immunization.",
        	ParentTable = "")]
        [DisplayName("Input Code")]
        [MaxLength(40, ErrorMessage="Input Code exceeds maximum length of 40")]
        public virtual string InputCode
        {
            get { return _inputCode;}
            set
            {
                if (value == _inputCode) return;
                _inputCode = value;
                OnPropertyChanged(value, nameof(InputCode));
            }
        }
        /// <summary>
        /// MaxLengthAttribute measures strings by their Length, which counts UTF-16 code units. A
        /// character outside the Basic Multilingual Plane counts as two, so 1,999 such characters
        /// measure 3,998 and fail the 2000 limit.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 2000,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Description",
        	Description = "",
        	Hint = "The Description of the Immunization at the time the Immunization was applied.",
        	ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(2000, ErrorMessage="Description exceeds maximum length of 2000")]
        public virtual string Description
        {
            get { return _description;}
            set
            {
                if (value == _description) return;
                _description = value;
                OnPropertyChanged(value, nameof(Description));
            }
        }
        /// <summary>
        /// ShortDescription is validated against 255 characters, on its own terms. No rule ties it
        /// to Description, so either one can be set without the other.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 255,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Short Description",
        	Description = "",
        	Hint = "The Short Description of the Immunization at the time the Immunization was applied.",
        	ParentTable = "")]
        [DisplayName("Short Description")]
        [MaxLength(255, ErrorMessage="Short Description exceeds maximum length of 255")]
        public virtual string ShortDescription
        {
            get { return _shortDescription;}
            set
            {
                if (value == _shortDescription) return;
                _shortDescription = value;
                OnPropertyChanged(value, nameof(ShortDescription));
            }
        }
        /// <summary>
        /// BillStatus is a nullable enum, so null and each named status are distinct states. Moving
        /// from null to any status, or back to null, triggers notification.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Bill Status",
        	Description = "",
        	Hint = "The Bill Status of the Immunization.",
        	ParentTable = "")]
        [DisplayName("Bill Status")]
        public virtual BillStatus? BillStatus
        {
            get { return _billStatus;}
            set
            {
                if (value == _billStatus) return;
                _billStatus = value;
                OnPropertyChanged(value, nameof(BillStatus));
            }
        }
        /// <summary>
        /// OrderingUserId is a plain nullable integer. Nothing here links it to CompletedBy or
        /// checks that the two are related.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Ordering User",
        	Description = "",
        	Hint = "The Dravivel User who applied the Immunization Code in the Encounter.",
        	ParentTable = "")]
        [DisplayName("Ordering User")]
        public virtual int? OrderingUserId
        {
            get { return _orderingUserId;}
            set
            {
                if (value == _orderingUserId) return;
                _orderingUserId = value;
                OnPropertyChanged(value, nameof(OrderingUserId));
            }
        }
        /// <summary>
        /// Note has no DataAnnotations MaxLength attribute, so validators place no length limit on
        /// it. Only the PropertyDescription metadata carries a length value.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Note",
        	Description = "",
        	Hint = "A general note related to the Immunization.",
        	ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note;}
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value, nameof(Note));
            }
        }
        /// <summary>
        /// Reason, Route and Site each have a 30-character validation limit. All three are free
        /// text, and no list of allowed values is checked in this class.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 30,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Reason",
        	Description = "",
        	Hint = "The Reason the Vaccination was received.",
        	ParentTable = "")]
        [DisplayName("Reason")]
        [MaxLength(30, ErrorMessage="Reason exceeds maximum length of 30")]
        public virtual string Reason
        {
            get { return _reason;}
            set
            {
                if (value == _reason) return;
                _reason = value;
                OnPropertyChanged(value, nameof(Reason));
            }
        }
        /// <summary>
        /// Any string of at most 30 characters passes validation for Route, including values that
        /// are not real routes.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 30,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Route",
        	Description = "",
        	Hint = "The Vaccination Route e.g. intramuscular, nasal etc.",
        	ParentTable = "")]
        [DisplayName("Route")]
        [MaxLength(30, ErrorMessage="Route exceeds maximum length of 30")]
        public virtual string Route
        {
            get { return _route;}
            set
            {
                if (value == _route) return;
                _route = value;
                OnPropertyChanged(value, nameof(Route));
            }
        }
        /// <summary>
        /// Site follows the same 30-character rule as Route and is stored separately from it.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 30,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Site",
        	Description = "",
        	Hint = "The Site where the vaccination was applied.",
        	ParentTable = "")]
        [DisplayName("Site")]
        [MaxLength(30, ErrorMessage="Site exceeds maximum length of 30")]
        public virtual string Site
        {
            get { return _site;}
            set
            {
                if (value == _site) return;
                _site = value;
                OnPropertyChanged(value, nameof(Site));
            }
        }
        /// <summary>
        /// Dose is text limited to 20 characters, not a number. No numeric range is applied to it,
        /// and it is separate from the integer DoseNumber.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 20,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Dose",
        	Description = "",
        	Hint = "The Vaccination Dose.",
        	ParentTable = "")]
        [DisplayName("Dose")]
        [MaxLength(20, ErrorMessage="Dose exceeds maximum length of 20")]
        public virtual string Dose
        {
            get { return _dose;}
            set
            {
                if (value == _dose) return;
                _dose = value;
                OnPropertyChanged(value, nameof(Dose));
            }
        }
        /// <summary>
        /// Manufacturer is validated against 40 characters. Like every string here, null passes
        /// MaxLength validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 40,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Manufacturer",
        	Description = "",
        	Hint = "The Manufacturer of the Vaccine administered.",
        	ParentTable = "")]
        [DisplayName("Manufacturer")]
        [MaxLength(40, ErrorMessage="Manufacturer exceeds maximum length of 40")]
        public virtual string Manufacturer
        {
            get { return _manufacturer;}
            set
            {
                if (value == _manufacturer) return;
                _manufacturer = value;
                OnPropertyChanged(value, nameof(Manufacturer));
            }
        }
        /// <summary>
        /// Lot has the same 40-character limit. No format or pattern is checked.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 40,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Lot",
        	Description = "",
        	Hint = "The Lot for the vaccine.",
        	ParentTable = "")]
        [DisplayName("Lot")]
        [MaxLength(40, ErrorMessage="Lot exceeds maximum length of 40")]
        public virtual string Lot
        {
            get { return _lot;}
            set
            {
                if (value == _lot) return;
                _lot = value;
                OnPropertyChanged(value, nameof(Lot));
            }
        }
        /// <summary>
        /// ExpirationDate is marked DateOnly in its metadata, but a DateTime still carries a time
        /// of day. Midnight and noon on the same day count as different values, so moving from one
        /// to the other triggers notification.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.DateOnly,
        	Label = "Expiration Date",
        	Description = "",
        	Hint = "The Expiration Date for the vaccine administered.",
        	ParentTable = "")]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get { return _expirationDate;}
            set
            {
                // DateTime equality compares ticks and ignores Kind. Assigning the same instant
                // with a different Kind, such as Utc instead of Local, returns early here, so the
                // stored Kind stays the old one.
                if (value == _expirationDate) return;
                _expirationDate = value;
                OnPropertyChanged(value, nameof(ExpirationDate));
            }
        }
        /// <summary>
        /// VisProvided and VisDate are independent. Setting VisProvided to false does not clear
        /// VisDate, and setting a date does not set the flag.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "VIS Provided",
        	Description = "",
        	Hint = "Indicates if a Vaccination Information Statement was provided to the Patient.",
        	ParentTable = "")]
        [DisplayName("VIS Provided")]
        public virtual bool? VisProvided
        {
            get { return _visProvided;}
            set
            {
                if (value == _visProvided) return;
                _visProvided = value;
                OnPropertyChanged(value, nameof(VisProvided));
            }
        }
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "VIS Date",
        	Description = "",
        	Hint = "The date of the Vaccination Information Statement provided.",
        	ParentTable = "")]
        [DisplayName("VIS Date")]
        public virtual DateTime? VisDate
        {
            get { return _visDate;}
            set
            {
                if (value == _visDate) return;
                _visDate = value;
                OnPropertyChanged(value, nameof(VisDate));
            }
        }
        /// <summary>
        /// ImmunizationDate is one of three properties marked Required. RequiredAttribute fails
        /// only when the value is null, so any DateTime passes, including default(DateTime).
        /// </summary>
        [PropertyDescription(
        	Required = true,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.DateOnly,
        	Label = "Immunization Date",
        	Description = "",
        	Hint = "The date that the Immunization was administered.",
        	ParentTable = "")]
        [DisplayName("Immunization Date")]
        [Required(ErrorMessage="Immunization Date is required")]
        public virtual DateTime? ImmunizationDate
        {
            get { return _immunizationDate;}
            set
            {
                // Like ExpirationDate, this guard compares full ticks. A change of time within the
                // same day is stored even though the metadata marks the field as date-only.
                if (value == _immunizationDate) return;
                _immunizationDate = value;
                OnPropertyChanged(value, nameof(ImmunizationDate));
            }
        }
        /// <summary>
        /// Restricted is a nullable flag. Null is a third state alongside true and false, and it is
        /// what a new model reports.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Restricted",
        	Description = "",
        	Hint = "Indicates if the Immunization is restricted.",
        	ParentTable = "")]
        [DisplayName("Restricted")]
        public virtual bool? Restricted
        {
            get { return _restricted;}
            set
            {
                if (value == _restricted) return;
                _restricted = value;
                OnPropertyChanged(value, nameof(Restricted));
            }
        }
        /// <summary>
        /// ShowOnStatement is stored only on this model. Its setter changes no other property.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Show On Statement",
        	Description = "",
        	Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.",
        	ParentTable = "")]
        [DisplayName("Show On Statement")]
        public virtual bool? ShowOnStatement
        {
            get { return _showOnStatement;}
            set
            {
                if (value == _showOnStatement) return;
                _showOnStatement = value;
                OnPropertyChanged(value, nameof(ShowOnStatement));
            }
        }
        /// <summary>
        /// RequiredAttribute on a bool? fails only for null, so false passes. Validation therefore
        /// succeeds once any choice has been made: true passes, false passes, and unset gives
        /// "Include In Compliance Check is required".
        /// </summary>
        [PropertyDescription(
        	Required = true,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Include In Compliance Check",
        	Description = "",
        	Hint = "Indicates if the vaccination should be included in the Compliance calculation.",
        	ParentTable = "")]
        [DisplayName("Include In Compliance Check")]
        [Required(ErrorMessage="Include In Compliance Check is required")]
        public virtual bool? IncludeInComplianceCheck
        {
            get { return _includeInComplianceCheck;}
            set
            {
                if (value == _includeInComplianceCheck) return;
                _includeInComplianceCheck = value;
                OnPropertyChanged(value, nameof(IncludeInComplianceCheck));
            }
        }
        /// <summary>
        /// CompletedDate, unlike ImmunizationDate, has no DateOnly type and no Required rule. Null
        /// passes validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Completed Date",
        	Description = "",
        	Hint = "The date that the vaccination was administered.",
        	ParentTable = "")]
        [DisplayName("Completed Date")]
        public virtual DateTime? CompletedDate
        {
            get { return _completedDate;}
            set
            {
                if (value == _completedDate) return;
                _completedDate = value;
                OnPropertyChanged(value, nameof(CompletedDate));
            }
        }
        /// <summary>
        /// CompletedBy is a nullable integer with no validation attributes. Setting CompletedDate
        /// does not fill it in.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Completed By",
        	Description = "",
        	Hint = "The Dravivel User who administered the vaccination.",
        	ParentTable = "")]
        [DisplayName("Completed By")]
        public virtual int? CompletedBy
        {
            get { return _completedBy;}
            set
            {
                if (value == _completedBy) return;
                _completedBy = value;
                OnPropertyChanged(value, nameof(CompletedBy));
            }
        }
        /// <summary>
        /// ActionGuid is validated only for length, up to 128 characters. The text is not parsed or
        /// checked for GUID form, so any string within the limit passes.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 128,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Action GUID",
        	Description = "",
        	Hint = "Indicates if the Immunization was applied as a result of a Form action.",
        	ParentTable = "")]
        [DisplayName("Action GUID")]
        [MaxLength(128, ErrorMessage="Action GUID exceeds maximum length of 128")]
        public virtual string ActionGuid
        {
            get { return _actionGuid;}
            set
            {
                if (value == _actionGuid) return;
                _actionGuid = value;
                OnPropertyChanged(value, nameof(ActionGuid));
            }
        }
        /// <summary>
        /// NdcCode is limited to 50 characters, and its format is not checked. It is stored apart
        /// from Code and InputCode.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 50,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "NDC Code",
        	Description = "",
        	Hint = "The NDC Code associated with the Immunization Code.",
        	ParentTable = "")]
        [DisplayName("NDC Code")]
        [MaxLength(50, ErrorMessage="NDC Code exceeds maximum length of 50")]
        public virtual string NdcCode
        {
            get { return _ndcCode;}
            set
            {
                if (value == _ndcCode) return;
                _ndcCode = value;
                OnPropertyChanged(value, nameof(NdcCode));
            }
        }
        /// <summary>
        /// RegistrySentDate has no DateOnly marking and no Required rule. Like every DateTime
        /// setter here, it compares full ticks.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = -1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Registry Sent Date",
        	Description = "",
        	Hint = "The date that the Immunization information was sent to an outside registry.",
        	ParentTable = "")]
        [DisplayName("Registry Sent Date")]
        public virtual DateTime? RegistrySentDate
        {
            get { return _registrySentDate;}
            set
            {
                if (value == _registrySentDate) return;
                _registrySentDate = value;
                OnPropertyChanged(value, nameof(RegistrySentDate));
            }
        }
        /// <summary>
        /// IncludedInLocalInventory is a nullable flag with no validation attributes. A new model
        /// reports null until the flag is set.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Included in local inventory",
        	Description = "",
        	Hint = "When true this immunization was dispensed from local inventory",
        	ParentTable = "")]
        [DisplayName("Included in local inventory")]
        public virtual bool? IncludedInLocalInventory
        {
            get { return _includedInLocalInventory;}
            set
            {
                if (value == _includedInLocalInventory) return;
                _includedInLocalInventory = value;
                OnPropertyChanged(value, nameof(IncludedInLocalInventory));
            }
        }
        /// <summary>
        /// Units is free text up to 30 characters. It is stored apart from Dose, and no rule here
        /// ties the two together.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 30,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Units",
        	Description = "",
        	Hint = "The type of units administered.",
        	ParentTable = "")]
        [DisplayName("Units")]
        [MaxLength(30, ErrorMessage="Units exceeds maximum length of 30")]
        public virtual string Units
        {
            get { return _units;}
            set
            {
                if (value == _units) return;
                _units = value;
                OnPropertyChanged(value, nameof(Units));
            }
        }
        /// <summary>
        /// Verified is an independent nullable flag. Setting it does not touch CompletedBy,
        /// CompletedDate or any other field.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Verified",
        	Description = "",
        	Hint = "Indicates if the Immunization has been verified.",
        	ParentTable = "")]
        [DisplayName("Verified")]
        public virtual bool? Verified
        {
            get { return _verified;}
            set
            {
                if (value == _verified) return;
                _verified = value;
                OnPropertyChanged(value, nameof(Verified));
            }
        }
        /// <summary>
        /// DoseNumber has no range attribute, so 0 or a negative number is stored, notified and
        /// passes validation.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Dose Number",
        	Description = "",
        	Hint = "The Vaccination Series Dose number.",
        	ParentTable = "")]
        [DisplayName("Dose Number")]
        public virtual int? DoseNumber
        {
            get { return _doseNumber;}
            set
            {
                if (value == _doseNumber) return;
                _doseNumber = value;
                OnPropertyChanged(value, nameof(DoseNumber));
            }
        }
        /// <summary>
        /// SeriesComplete is not computed from DoseNumber. Each is set and notified separately.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 1,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Series Complete",
        	Description = "",
        	Hint = "Indicates if the Vaccination Series is complete.",
        	ParentTable = "")]
        [DisplayName("Series Complete")]
        public virtual bool? SeriesComplete
        {
            get { return _seriesComplete;}
            set
            {
                if (value == _seriesComplete) return;
                _seriesComplete = value;
                OnPropertyChanged(value, nameof(SeriesComplete));
            }
        }
        /// <summary>
        /// WhiteboardStatus is a nullable enum. As with the other enums, == compares the underlying
        /// integers, so only a different value triggers notification.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 9,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Whiteboard Status",
        	Description = "",
        	Hint = "The status of the Immunization displayed on the Whiteboard.",
        	ParentTable = "")]
        [DisplayName("Whiteboard Status")]
        public virtual WhiteboardStatus? WhiteboardStatus
        {
            get { return _whiteboardStatus;}
            set
            {
                if (value == _whiteboardStatus) return;
                _whiteboardStatus = value;
                OnPropertyChanged(value, nameof(WhiteboardStatus));
            }
        }
        /// <summary>
        /// CreateUser, UpdateUser and DeleteUser are each validated against 60 characters. Their
        /// setters are public and notify like the others, and nothing in this class fills them in.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 60,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Create User",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser;}
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, nameof(CreateUser));
            }
        }
        /// <summary>
        /// CreateDate has no DataAnnotations rules at all. Null passes validation, and its
        /// PropertyDescription MaxLength of 0 is only metadata.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Create Date",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate;}
            set
            {
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }
        /// <summary>
        /// UpdateUser follows the same 60-character rule as CreateUser and is stored separately.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 60,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Update User",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser;}
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value, nameof(UpdateUser));
            }
        }
        /// <summary>
        /// UpdateDate, like CreateDate, carries only metadata and a display name. Null is valid.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Update Date",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate;}
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value, nameof(UpdateDate));
            }
        }
        /// <summary>
        /// DeleteUser uses the same 60-character validation limit as the other user fields.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 60,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Delete User",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser;}
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value, nameof(DeleteUser));
            }
        }
        /// <summary>
        /// DeleteDate is a nullable date with no validation. Setting it changes no other property.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "Delete Date",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate;}
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value, nameof(DeleteDate));
            }
        }
        /// <summary>
        /// RowVersion overrides the base class member and uses the same guarded setter. Assigning
        /// an equal string, compared by contents, returns early without notification.
        /// </summary>
        [PropertyDescription(
        	Required = false,
        	MaxLength = 0,
        	Scale = 0,
        	LogicalFieldType = LogicalFieldType.None,
        	Label = "RowVersion",
        	Description = "",
        	Hint = "",
        	ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion;}
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }
        #endregion
        #region Meta Properties
        /// <summary>
        /// UniqueNumber overrides the base class member and keeps no field of its own. Its value is
        /// always whatever ImmunizationId currently holds.
        /// </summary>
        public override int? UniqueNumber
        {
            get => ImmunizationId;
            // The write goes through the ImmunizationId setter, so that setter's equality guard
            // applies. The notification carries the name "ImmunizationId", not "UniqueNumber".
            set => ImmunizationId = value;
        }
        /// <summary>
        /// FriendlyName and EntityName are static, so they cannot be overridden. Each returns the
        /// same literal "Immunization" on every call.
        /// </summary>
        public static string FriendlyName
        {
            get { return "Immunization"; }
        }
        public static string EntityName
        {
            get { return "Immunization"; }
        }
        #endregion
        
        /// <summary>
        /// Modifiers is an auto-property with no change notification. Each instance starts with its
        /// own empty list, and neither adding items nor replacing the list calls OnPropertyChanged.
        /// The setter also accepts null, so code reading Modifiers cannot assume a list is present
        /// once it has been assigned.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Modifiers",
            Description = "",
            Hint = "",
            ParentTable = "")]
        [DisplayName("Modifiers")]
        public virtual List<Data.Encounter.CodeModifierModel> Modifiers { get; set; } = new List<Data.Encounter.CodeModifierModel>();
     }
}
