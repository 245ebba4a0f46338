/*
 * Holds one plan record as a set of nullable fields, each behind a virtual property. Every setter
 * follows the same three steps: it returns early when the incoming value equals the stored one,
 * stores the new value, then calls OnPropertyChanged, inherited from EntityModelBase, with the new
 * value and the property's name as a string. The attributes on each property carry display and
 * validation metadata: DisplayName and the DataAnnotations Required and MaxLength checks come from
 * the framework, while PropertyDescription repeats the same facts in the project's own form.
 * UniqueNumber maps the base class's identity onto PlanId, so base-class code reaches the plan's
 * key without knowing this type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using TorsaNia.UI.Code;

namespace TorsaNia.UI.Code.Data
{
/// <summary>
/// Declares no constructor, so every backing field starts as null. All properties are virtual, so a
/// derived model can override any accessor; an override that skips the base setter also skips its
/// change notification.
/// </summary>
public class PlanModelBase : EntityModelBase
{
    #region Properties

    /// <summary>
    /// Not marked required, so a plan that has not been saved yet, with a null PlanId, still passes
    /// DataAnnotations validation. Its length of 9 lives only in PropertyDescription; no MaxLength
    /// attribute applies to this int.
    /// </summary>
    private Nullable<int> _planId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan ID", Description = "", Hint = @"DraviVel unique number of the Plan Table.", ParentTable = @"")]
    [DisplayName("Plan ID")]
    public virtual Nullable<int> PlanId
    {
        get { return _planId; }
        set
        {
            // For Nullable<int>, == is lifted: null == null is true and null == 5 is false.
            // Assigning null to a field that is already null therefore returns here without
            // raising a notification.
            if (value == _planId) return;
            _planId = value;
            // The field is assigned before OnPropertyChanged runs, so any handler that reads
            // PlanId during the call already sees the new value.
            OnPropertyChanged(value, "PlanId");
        }
    }
    /// <summary>
    /// [Required] on a string rejects null, an empty string and whitespace by default.
    /// MaxLength(200) fails a 201-character name; both checks run only when a validator is invoked,
    /// never inside the setter.
    /// </summary>
    private string _name;
    [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = @"The name of the insurance plan.", ParentTable = @"")]
    [DisplayName("Name")]
    [MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name
    {
        get { return _name; }
        set
        {
            // String == compares content ordinally, so a different instance holding the same
            // characters counts as unchanged. "abc" replacing "ABC" counts as a change and raises
            // a notification.
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, "Name");
        }
    }
    /// <summary>
    /// Address lines are optional and capped at 55 characters by MaxLength; a null value passes,
    /// because MaxLength ignores null.
    /// </summary>
    private string _address1;
    [PropertyDescription(Required = false, MaxLength = 55, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = @"Address line1 for the insurance Plan.", ParentTable = @"")]
    [DisplayName("Address 1")]
    [MaxLength(55, ErrorMessage = "Address 1 exceeds maximum length of 55")]
    public virtual string Address1
    {
        get { return _address1; }
        set
        {
            if (value == _address1) return;
            _address1 = value;
            OnPropertyChanged(value, "Address1");
        }
    }
    /// <summary>
    /// Same rules as Address1: optional, 55-character cap, with its own label in both attributes.
    /// </summary>
    private string _address2;
    [PropertyDescription(Required = false, MaxLength = 55, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = @"Address Line 2 for the insurance plan.", ParentTable = @"")]
    [DisplayName("Address 2")]
    [MaxLength(55, ErrorMessage = "Address 2 exceeds maximum length of 55")]
    public virtual string Address2
    {
        get { return _address2; }
        set
        {
            if (value == _address2) return;
            _address2 = value;
            OnPropertyChanged(value, "Address2");
        }
    }
    /// <summary>
    /// Capped at 30 characters; for example, a 31-character city name fails validation but is still
    /// stored by the setter.
    /// </summary>
    private string _city;
    [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = @"The city of the insurance plan.", ParentTable = @"")]
    [DisplayName("City")]
    [MaxLength(30, ErrorMessage = "City exceeds maximum length of 30")]
    public virtual string City
    {
        get { return _city; }
        set
        {
            if (value == _city) return;
            _city = value;
            OnPropertyChanged(value, "City");
        }
    }
    /// <summary>
    /// The state is held as an int key rather than text, so no MaxLength attribute applies; the 9
    /// in PropertyDescription is not enforced by DataAnnotations.
    /// </summary>
    private Nullable<int> _stateId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = @"The state for the insurance plan.", ParentTable = @"")]
    [DisplayName("State")]
    public virtual Nullable<int> StateId
    {
        get { return _stateId; }
        set
        {
            if (value == _stateId) return;
            _stateId = value;
            OnPropertyChanged(value, "StateId");
        }
    }
    /// <summary>
    /// MaxLength(9) counts characters: "123456789" passes, but "12345-6789" is 10 characters and
    /// fails. A value that includes the hyphen has to be stored without it to validate. The field
    /// is tagged LogicalFieldType.Zip.
    /// </summary>
    private string _zipCode;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.Zip, Label = "Zip Code", Description = "", Hint = @"The zip code for the insurance plan.", ParentTable = @"")]
    [DisplayName("Zip Code")]
    [MaxLength(9, ErrorMessage = "Zip Code exceeds maximum length of 9")]
    public virtual string ZipCode
    {
        get { return _zipCode; }
        set
        {
            if (value == _zipCode) return;
            _zipCode = value;
            OnPropertyChanged(value, "ZipCode");
        }
    }
    /// <summary>
    /// Tagged LogicalFieldType.Phone with a 20-character cap; no format check is attached here, so
    /// any text of 20 characters or fewer validates.
    /// </summary>
    private string _phone;
    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Phone", Description = "", Hint = @"Insurance plan phone number.", ParentTable = @"")]
    [DisplayName("Phone")]
    [MaxLength(20, ErrorMessage = "Phone exceeds maximum length of 20")]
    public virtual string Phone
    {
        get { return _phone; }
        set
        {
            if (value == _phone) return;
            _phone = value;
            OnPropertyChanged(value, "Phone");
        }
    }
    /// <summary>
    /// Fax shares LogicalFieldType.Phone with Phone and has the same 20-character cap.
    /// </summary>
    private string _fax;
    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.Phone, Label = "Fax", Description = "", Hint = @"Insurance plan fax number.", ParentTable = @"")]
    [DisplayName("Fax")]
    [MaxLength(20, ErrorMessage = "Fax exceeds maximum length of 20")]
    public virtual string Fax
    {
        get { return _fax; }
        set
        {
            if (value == _fax) return;
            _fax = value;
            OnPropertyChanged(value, "Fax");
        }
    }
    /// <summary>
    /// Holds a user key as an int; the label shown is "Contact", not the property name.
    /// </summary>
    private Nullable<int> _contactUserId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Contact", Description = "", Hint = @"The user who is the contact for claims submission.", ParentTable = @"")]
    [DisplayName("Contact")]
    public virtual Nullable<int> ContactUserId
    {
        get { return _contactUserId; }
        set
        {
            if (value == _contactUserId) return;
            _contactUserId = value;
            OnPropertyChanged(value, "ContactUserId");
        }
    }
    /// <summary>
    /// [Required] on a nullable enum checks only for null, so any value passes, including a number
    /// cast to PlanType that matches no named member.
    /// </summary>
    private Nullable<PlanType> _planType;
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Type", Description = "", Hint = @"Type of insurance plan e.g. Eligibility, SHP or Commercial.", ParentTable = @"")]
    [DisplayName("Plan Type")]
    [Required(ErrorMessage = "Plan Type is required")]
    public virtual Nullable<PlanType> PlanType
    {
        get { return _planType; }
        set
        {
            // Lifted enum equality: setting the same member twice, or null over null, raises
            // nothing.
            if (value == _planType) return;
            _planType = value;
            OnPropertyChanged(value, "PlanType");
        }
    }
    /// <summary>
    /// Optional, so null is a valid coverage type under these attributes.
    /// </summary>
    private Nullable<CoverageType> _coverageType;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Coverage Type", Description = "", Hint = @"Plan coverage type e.g. medical, dental, pharmacy, vision.", ParentTable = @"")]
    [DisplayName("Coverage Type")]
    public virtual Nullable<CoverageType> CoverageType
    {
        get { return _coverageType; }
        set
        {
            if (value == _coverageType) return;
            _coverageType = value;
            OnPropertyChanged(value, "CoverageType");
        }
    }
    /// <summary>
    /// Optional text capped at 80 characters.
    /// </summary>
    private string _subcode;
    [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subcode", Description = "", Hint = @"Subcode associated with plan.", ParentTable = @"")]
    [DisplayName("Subcode")]
    [MaxLength(80, ErrorMessage = "Subcode exceeds maximum length of 80")]
    public virtual string Subcode
    {
        get { return _subcode; }
        set
        {
            if (value == _subcode) return;
            _subcode = value;
            OnPropertyChanged(value, "Subcode");
        }
    }
    /// <summary>
    /// Effective and expiration dates are independent properties here; neither setter nor any
    /// attribute in this class compares the two.
    /// </summary>
    private Nullable<DateTime> _effectiveDate;
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Effective", Description = "", Hint = @"The effective date for the plan. ", ParentTable = @"")]
    [DisplayName("Effective")]
    public virtual Nullable<DateTime> EffectiveDate
    {
        get { return _effectiveDate; }
        set
        {
            // DateTime equality compares ticks only and ignores Kind, so a Utc and a Local value
            // with the same ticks count as equal. Such an assignment returns here, and the stored
            // Kind stays as it was.
            if (value == _effectiveDate) return;
            _effectiveDate = value;
            OnPropertyChanged(value, "EffectiveDate");
        }
    }
    private Nullable<DateTime> _expirationDate;
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration", Description = "", Hint = @"The expiration date for the plan.  ", ParentTable = @"")]
    [DisplayName("Expiration")]
    public virtual Nullable<DateTime> ExpirationDate
    {
        get { return _expirationDate; }
        set
        {
            if (value == _expirationDate) return;
            _expirationDate = value;
            OnPropertyChanged(value, "ExpirationDate");
        }
    }
    /// <summary>
    /// Tagged LogicalFieldType.Money with Scale 2. No Range attribute is attached, so
    /// DataAnnotations puts no bound on the amount, including negative values.
    /// </summary>
    private Nullable<decimal> _premium;
    [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Premium", Description = "", Hint = @"The cost of the plan.", ParentTable = @"")]
    [DisplayName("Premium")]
    public virtual Nullable<decimal> Premium
    {
        get { return _premium; }
        set
        {
            // Decimal equality ignores trailing zeros: with 10.5m stored, assigning 10.50m
            // compares equal. The setter returns, keeps 10.5m and raises nothing.
            if (value == _premium) return;
            _premium = value;
            OnPropertyChanged(value, "Premium");
        }
    }
    /// <summary>
    /// Nullable&lt;bool&gt; with [Required]: null fails validation, while both true and false pass.
    /// </summary>
    private Nullable<bool> _active;
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = @"Indicator as to whether the plan is active or not.", ParentTable = @"")]
    [DisplayName("Active")]
    [Required(ErrorMessage = "Active is required")]
    public virtual Nullable<bool> Active
    {
        get { return _active; }
        set
        {
            // Null and false compare unequal under lifted ==, so changing null to false stores the
            // value and raises a notification.
            if (value == _active) return;
            _active = value;
            OnPropertyChanged(value, "Active");
        }
    }
    /// <summary>
    /// A string identifier capped at 80 characters, separate from the int key PlanId; the two are
    /// not linked in this class.
    /// </summary>
    private string _planIdNumber;
    [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan ID Number", Description = "", Hint = @"Identification number for the group assigned by the plan.", ParentTable = @"")]
    [DisplayName("Plan ID Number")]
    [MaxLength(80, ErrorMessage = "Plan ID Number exceeds maximum length of 80")]
    public virtual string PlanIdNumber
    {
        get { return _planIdNumber; }
        set
        {
            if (value == _planIdNumber) return;
            _planIdNumber = value;
            OnPropertyChanged(value, "PlanIdNumber");
        }
    }
    /// <summary>
    /// Optional text capped at 80 characters, labelled "Inst Pin".
    /// </summary>
    private string _instPin;
    [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inst Pin", Description = "", Hint = @"Institution PIN number specific to the plan.", ParentTable = @"")]
    [DisplayName("Inst Pin")]
    [MaxLength(80, ErrorMessage = "Inst Pin exceeds maximum length of 80")]
    public virtual string InstPin
    {
        get { return _instPin; }
        set
        {
            if (value == _instPin) return;
            _instPin = value;
            OnPropertyChanged(value, "InstPin");
        }
    }
    /// <summary>
    /// The label "Institution Group" differs from the property name InstGroup. Error messages use
    /// the label, while the notification uses the string "InstGroup".
    /// </summary>
    private string _instGroup;
    [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Group", Description = "", Hint = @"Institution Group Number specific to the plan.", ParentTable = @"")]
    [DisplayName("Institution Group")]
    [MaxLength(80, ErrorMessage = "Institution Group exceeds maximum length of 80")]
    public virtual string InstGroup
    {
        get { return _instGroup; }
        set
        {
            if (value == _instGroup) return;
            _instGroup = value;
            OnPropertyChanged(value, "InstGroup");
        }
    }
    /// <summary>
    /// Optional string capped at 20 characters, separate from DefaultLabInterfaceId, which is an
    /// int key.
    /// </summary>
    private string _interfaceId;
    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = @"Identification number used for interfaces.", ParentTable = @"")]
    [DisplayName("Interface ID")]
    [MaxLength(20, ErrorMessage = "Interface ID exceeds maximum length of 20")]
    public virtual string InterfaceId
    {
        get { return _interfaceId; }
        set
        {
            if (value == _interfaceId) return;
            _interfaceId = value;
            OnPropertyChanged(value, "InterfaceId");
        }
    }
    /// <summary>
    /// No MaxLength attribute is attached, so DataAnnotations puts no cap on note length.
    /// </summary>
    private string _note;
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = @"General notes related to the plan.", ParentTable = @"")]
    [DisplayName("Note")]
    public virtual string Note
    {
        get { return _note; }
        set
        {
            if (value == _note) return;
            _note = value;
            OnPropertyChanged(value, "Note");
        }
    }
    /// <summary>
    /// Required, but [Required] checks only for null on an int, so 0 or a negative key passes
    /// validation.
    /// </summary>
    private Nullable<int> _feeScheduleId;
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fee Schedule", Description = "", Hint = @"The Fee Schedule that the Plan uses for pricing when posting charges.", ParentTable = @"")]
    [DisplayName("Fee Schedule")]
    [Required(ErrorMessage = "Fee Schedule is required")]
    public virtual Nullable<int> FeeScheduleId
    {
        get { return _feeScheduleId; }
        set
        {
            if (value == _feeScheduleId) return;
            _feeScheduleId = value;
            OnPropertyChanged(value, "FeeScheduleId");
        }
    }
    /// <summary>
    /// Optional key; a null value means no formulary is linked.
    /// </summary>
    private Nullable<int> _formularyId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Formulary ID", Description = "", Hint = @"The unique number of the Formulary that the Plan is associated with.", ParentTable = @"")]
    [DisplayName("Formulary ID")]
    public virtual Nullable<int> FormularyId
    {
        get { return _formularyId; }
        set
        {
            if (value == _formularyId) return;
            _formularyId = value;
            OnPropertyChanged(value, "FormularyId");
        }
    }
    /// <summary>
    /// Required nullable bool: validation fails until it is set explicitly to true or false,
    /// because a new instance starts at null.
    /// </summary>
    private Nullable<bool> _usePatEligPlan;
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Use Patient Eligibility Plan", Description = "", Hint = @"If Use Patient Elgibility Plan for Pricing is enabled, when charges are created the Allowed Amount is obtained from the active Patient Eligibility Plan.", ParentTable = @"")]
    [DisplayName("Use Patient Eligibility Plan")]
    [Required(ErrorMessage = "Use Patient Eligibility Plan is required")]
    public virtual Nullable<bool> UsePatEligPlan
    {
        get { return _usePatEligPlan; }
        set
        {
            if (value == _usePatEligPlan) return;
            _usePatEligPlan = value;
            OnPropertyChanged(value, "UsePatEligPlan");
        }
    }
    /// <summary>
    /// Same rule as UsePatEligPlan: null fails validation and false passes.
    /// </summary>
    private Nullable<bool> _autoBursar;
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Auto Bursar", Description = "", Hint = @"Indicates if open charges for Patients with the associated Plan can be auto-bursared.", ParentTable = @"")]
    [DisplayName("Auto Bursar")]
    [Required(ErrorMessage = "Auto Bursar is required")]
    public virtual Nullable<bool> AutoBursar
    {
        get { return _autoBursar; }
        set
        {
            if (value == _autoBursar) return;
            _autoBursar = value;
            OnPropertyChanged(value, "AutoBursar");
        }
    }
    /// <summary>
    /// Required nullable bool; the setter itself does not act on the flag, it only stores and
    /// notifies.
    /// </summary>
    private Nullable<bool> _submitClaims;
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Submit Claims", Description = "", Hint = @"Indicates if Claims should be submitted for the Plan.  If no, Charges associated with Plan will not appear in the Claim Submission Workplace.", ParentTable = @"")]
    [DisplayName("Submit Claims")]
    [Required(ErrorMessage = "Submit Claims is required")]
    public virtual Nullable<bool> SubmitClaims
    {
        get { return _submitClaims; }
        set
        {
            if (value == _submitClaims) return;
            _submitClaims = value;
            OnPropertyChanged(value, "SubmitClaims");
        }
    }
    /// <summary>
    /// Optional key, independent of EclaimSetupId and DentalClaimSetupId; nothing here stops more
    /// than one of them from being set.
    /// </summary>
    private Nullable<int> _cmsClaimSetupId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "CMS Claim Setup", Description = "", Hint = @"The CMS Claim Setup associated with the Plan.", ParentTable = @"")]
    [DisplayName("CMS Claim Setup")]
    public virtual Nullable<int> CmsClaimSetupId
    {
        get { return _cmsClaimSetupId; }
        set
        {
            if (value == _cmsClaimSetupId) return;
            _cmsClaimSetupId = value;
            OnPropertyChanged(value, "CmsClaimSetupId");
        }
    }
    /// <summary>
    /// Optional key for the e-claim setup; null passes validation.
    /// </summary>
    private Nullable<int> _eclaimSetupId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "E-Claim Setup Id", Description = "", Hint = @"The E-Claim Setup to used to generate X12 837 Files.", ParentTable = @"")]
    [DisplayName("E-Claim Setup Id")]
    public virtual Nullable<int> EclaimSetupId
    {
        get { return _eclaimSetupId; }
        set
        {
            if (value == _eclaimSetupId) return;
            _eclaimSetupId = value;
            OnPropertyChanged(value, "EclaimSetupId");
        }
    }
    /// <summary>
    /// Required nullable bool: null fails validation and false passes.
    /// </summary>
    private Nullable<bool> _secondary;
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Secondary", Description = "", Hint = @"When selected, the plan can be assigned as a Secondary Plan for Benefits Management.", ParentTable = @"")]
    [DisplayName("Secondary")]
    [Required(ErrorMessage = "Secondary is required")]
    public virtual Nullable<bool> Secondary
    {
        get { return _secondary; }
        set
        {
            if (value == _secondary) return;
            _secondary = value;
            OnPropertyChanged(value, "Secondary");
        }
    }
    /// <summary>
    /// Money-tagged decimal with Scale 2 and no Range attribute. It follows the same decimal
    /// equality rule as Premium, so 100m and 100.00m count as unchanged.
    /// </summary>
    private Nullable<decimal> _benefitsMax;
    [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Benefits Maximum", Description = "", Hint = @"The Maximum Benefit amount associated with the Plan.", ParentTable = @"")]
    [DisplayName("Benefits Maximum")]
    public virtual Nullable<decimal> BenefitsMax
    {
        get { return _benefitsMax; }
        set
        {
            if (value == _benefitsMax) return;
            _benefitsMax = value;
            OnPropertyChanged(value, "BenefitsMax");
        }
    }
    /// <summary>
    /// Optional key for the dental claim setup; null passes validation.
    /// </summary>
    private Nullable<int> _dentalClaimSetupId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dental Claim Setup", Description = "", Hint = @"The Dental Claim Setup associated with the Plan.", ParentTable = @"")]
    [DisplayName("Dental Claim Setup")]
    public virtual Nullable<int> DentalClaimSetupId
    {
        get { return _dentalClaimSetupId; }
        set
        {
            if (value == _dentalClaimSetupId) return;
            _dentalClaimSetupId = value;
            OnPropertyChanged(value, "DentalClaimSetupId");
        }
    }
    /// <summary>
    /// Optional text capped at 20 characters.
    /// </summary>
    private string _verificationCode;
    [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Verification Code", Description = "", Hint = @"The Eligibility Verification Identifier for the plan.", ParentTable = @"")]
    [DisplayName("Verification Code")]
    [MaxLength(20, ErrorMessage = "Verification Code exceeds maximum length of 20")]
    public virtual string VerificationCode
    {
        get { return _verificationCode; }
        set
        {
            if (value == _verificationCode) return;
            _verificationCode = value;
            OnPropertyChanged(value, "VerificationCode");
        }
    }
    /// <summary>
    /// Optional int key; null passes validation.
    /// </summary>
    private Nullable<int> _defaultLabInterfaceId;
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Lab Interface Id", Description = "", Hint = @"Default Lab Interface for manually routed labs.", ParentTable = @"")]
    [DisplayName("Default Lab Interface Id")]
    public virtual Nullable<int> DefaultLabInterfaceId
    {
        get { return _defaultLabInterfaceId; }
        set
        {
            if (value == _defaultLabInterfaceId) return;
            _defaultLabInterfaceId = value;
            OnPropertyChanged(value, "DefaultLabInterfaceId");
        }
    }
    /// <summary>
    /// The audit fields from here on have empty Hint values and plain setters. This class never
    /// fills them; whatever code assigns them raises the same notifications as any edit.
    /// </summary>
    private string _createUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string CreateUser
    {
        get { return _createUser; }
        set
        {
            if (value == _createUser) return;
            _createUser = value;
            OnPropertyChanged(value, "CreateUser");
        }
    }
    /// <summary>
    /// No MaxLength attribute is attached; a date is compared by ticks in its setter, as for
    /// EffectiveDate.
    /// </summary>
    private Nullable<DateTime> _createDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create Date")]
    public virtual Nullable<DateTime> CreateDate
    {
        get { return _createDate; }
        set
        {
            if (value == _createDate) return;
            _createDate = value;
            OnPropertyChanged(value, "CreateDate");
        }
    }
    /// <summary>
    /// Capped at 60 characters, like CreateUser and DeleteUser.
    /// </summary>
    private string _updateUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string UpdateUser
    {
        get { return _updateUser; }
        set
        {
            if (value == _updateUser) return;
            _updateUser = value;
            OnPropertyChanged(value, "UpdateUser");
        }
    }
    /// <summary>
    /// Not required; it stays null until some caller assigns it.
    /// </summary>
    private Nullable<DateTime> _updateDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update Date")]
    public virtual Nullable<DateTime> UpdateDate
    {
        get { return _updateDate; }
        set
        {
            if (value == _updateDate) return;
            _updateDate = value;
            OnPropertyChanged(value, "UpdateDate");
        }
    }
    /// <summary>
    /// Capped at 60 characters; its value is independent of DeleteDate, since this class links
    /// neither field to the other.
    /// </summary>
    private string _deleteUser;
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser
    {
        get { return _deleteUser; }
        set
        {
            if (value == _deleteUser) return;
            _deleteUser = value;
            OnPropertyChanged(value, "DeleteUser");
        }
    }
    /// <summary>
    /// Setting this date has no side effect in this class beyond the change notification.
    /// </summary>
    private Nullable<DateTime> _deleteDate;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Delete Date")]
    public virtual Nullable<DateTime> DeleteDate
    {
        get { return _deleteDate; }
        set
        {
            if (value == _deleteDate) return;
            _deleteDate = value;
            OnPropertyChanged(value, "DeleteDate");
        }
    }
    /// <summary>
    /// Overrides a RowVersion declared in a base type, but keeps its own backing field, so the
    /// value lives here and not in the base. It is held as a string, so the setter's comparison is
    /// ordinal text equality.
    /// </summary>
    private string _rowVersion;
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RowVersion")]
    public override string RowVersion
    {
        get { return _rowVersion; }
        set
        {
            // Unchanged text returns early, so reassigning the same version string raises no
            // notification.
            if (value == _rowVersion) return;
            _rowVersion = value;
            OnPropertyChanged(value, "RowVersion");
        }
    }
    #endregion Properties
    #region Overrides

    /// <summary>
    /// The override stores nothing of its own: reading it returns PlanId, so the two can never
    /// disagree.
    /// </summary>
    public override Nullable<int> UniqueNumber
    {
        get { return PlanId; }
        // Forwards to the PlanId setter, so the notification raised carries the name "PlanId", not
        // "UniqueNumber". Assigning a value equal to PlanId raises nothing.
        set { PlanId = value; }
    }
    #endregion Overrides

    #region Constants

        /// <summary>
        /// Static, so it is read through the type rather than an instance, and a derived class
        /// cannot override it; it can only hide it with a new member.
        /// </summary>
        public static string FriendlyName { get { return "Plan"; } }
        /// <summary>
        /// Returns the same text as FriendlyName; the two members can be changed independently.
        /// </summary>
        public static string EntityName { get { return "Plan"; } }

    #endregion Constants
}
}
