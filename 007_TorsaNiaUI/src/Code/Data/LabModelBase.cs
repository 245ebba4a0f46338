/*
 * Holds one lab order record as a set of nullable, change-guarded properties, each backed by a
 * private field and tagged with display, validation and descriptive metadata. Every scalar setter
 * compares the incoming value with the stored one and returns early when they are equal. Otherwise
 * it stores the value and then calls OnPropertyChanged with it, so a notification follows only a
 * real change. DataAnnotations attributes such as Required and MaxLength mark rules that a
 * validator can check, but the setters accept any value. UniqueNumber routes the base identity
 * through LabId, and two list properties hold the order's modifiers and results.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every property is virtual, so a subclass can replace any getter or setter. An override that
    /// skips the equality guard or the OnPropertyChanged call changes when notifications happen for
    /// that property. All value fields are nullable, so a new instance starts with every scalar at
    /// null. Each property marked Required therefore fails validation until it is set.
    /// </summary>
    public class LabModelBase : EntityModelBase
    {
        private bool? _route;
        /// <summary>
        /// Required is false and no [Required] attribute is present, so null is a valid Route. The
        /// hint describes sending the order across the interface, but nothing in this class acts on
        /// the flag.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "When checked the Order will be sent across the interface.", ParentTable = "")]
        [DisplayName("Route")]
        public virtual bool? Route
        {
            get
            {
                return this._route;
            }
            set
            {
                // Lifted equality on bool? treats two nulls as equal and null versus false as
                // different. Moving from null to false stores false and notifies; assigning false
                // again returns here with no notification.
                if (value == this._route)
                {
                    return;
                }

                // The field is written before OnPropertyChanged runs, so code reached from that
                // call that reads Route already sees the new value. Swapping the two lines would
                // expose the old value instead.
                this._route = value;
                // OnPropertyChanged receives the new value itself. Every setter in this class
                // repeats this store-then-notify step. A handler that assigns the same value back
                // stops at the guard above instead of notifying a second time.
                this.OnPropertyChanged(value);
            }
        }

        private bool? _standingOrder;
        /// <summary>
        /// RequiredAttribute rejects only null for a bool?, so false counts as supplied. A new
        /// instance fails validation here until StandingOrder is given true or false. The MaxLength
        /// of 1 in PropertyDescription is metadata only, because no length check applies to a bool.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Standing Order", Description = "", Hint = "Indicates if the Lab Order is a Standing Order.", ParentTable = "")]
        [DisplayName("Standing Order")]
        [Required(ErrorMessage = "Standing Order is required")]
        public virtual bool? StandingOrder
        {
            get
            {
                return this._standingOrder;
            }
            set
            {
                if (value == this._standingOrder)
                {
                    return;
                }

                this._standingOrder = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _outsideProviderId;
        /// <summary>
        /// The label reads Outsider Provider ID while the property is OutsideProviderId, so
        /// searching for the UI text will not find this name. MaxLength 9 on an int exists only in
        /// PropertyDescription. No DataAnnotations attribute limits the number, so 1234567890 is
        /// stored like any other value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outsider Provider ID", Description = "", Hint = "The Outside Provider who requested the Lab Order.", ParentTable = "")]
        [DisplayName("Outsider Provider ID")]
        public virtual int? OutsideProviderId
        {
            get
            {
                return this._outsideProviderId;
            }
            set
            {
                if (value == this._outsideProviderId)
                {
                    return;
                }

                this._outsideProviderId = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _clinicalCodeId;
        /// <summary>
        /// Required rejects only null here. Zero or a negative id passes because no range attribute
        /// is declared.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code ID", Description = "", Hint = "The unique number of the Clinical Code associated with the Lab Order.", ParentTable = "")]
        [DisplayName("Clinical Code ID")]
        [Required(ErrorMessage = "Clinical Code ID is required")]
        public virtual int? ClinicalCodeId
        {
            get
            {
                return this._clinicalCodeId;
            }
            set
            {
                if (value == this._clinicalCodeId)
                {
                    return;
                }

                this._clinicalCodeId = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _labId;
        /// <summary>
        /// UniqueNumber reads and writes this property, so LabId also serves as the record's
        /// identity for the base type. It carries no Required rule, so a null id passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab ID", Description = "", Hint = "The unique numberof the Lab.", ParentTable = "")]
        [DisplayName("Lab ID")]
        public virtual int? LabId
        {
            get
            {
                return this._labId;
            }
            set
            {
                if (value == this._labId)
                {
                    return;
                }

                this._labId = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _encounterId;
        /// <summary>
        /// Required, so an order with no EncounterId fails validation. As with the other ids, any
        /// non-null integer passes, including zero.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The Encounter that the Lab is associated with.", ParentTable = "")]
        [DisplayName("Encounter ID")]
        [Required(ErrorMessage = "Encounter ID is required")]
        public virtual int? EncounterId
        {
            get
            {
                return this._encounterId;
            }
            set
            {
                if (value == this._encounterId)
                {
                    return;
                }

                this._encounterId = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _code;
        /// <summary>
        /// Both Required and MaxLength(40) apply here. RequiredAttribute by default rejects null,
        /// empty and whitespace-only strings. MaxLengthAttribute lets null through, accepts exactly
        /// 40 characters and fails at 41. The setter enforces neither rule, so an over-long value
        /// is stored and notified before any validation runs.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The billing code for the Lab Order.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
        [Required(ErrorMessage = "Code is required")]
        public virtual string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                // String == compares content ordinally and is case-sensitive, so changing "abc" to
                // "ABC" notifies. Null and the empty string also count as different values, so
                // changing a null Code to "" notifies too.
                if (value == this._code)
                {
                    return;
                }

                this._code = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _inputCode;
        /// <summary>
        /// Not Required, so null and the empty string both pass, and only the 40-character cap is
        /// checked. Nothing links InputCode to Code; each is set and validated on its own.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Input Code", Description = "", Hint = "The Input Code for the Lab Order.", ParentTable = "")]
        [DisplayName("Input Code")]
        [MaxLength(40, ErrorMessage = "Input Code exceeds maximum length of 40")]
        public virtual string InputCode
        {
            get
            {
                return this._inputCode;
            }
            set
            {
                if (value == this._inputCode)
                {
                    return;
                }

                this._inputCode = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _description;
        /// <summary>
        /// Required with a 2000-character cap. Text made only of spaces fails Required even though
        /// it is well within the length limit.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Lab Order at the time the Lab Order was applied.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if (value == this._description)
                {
                    return;
                }

                this._description = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _shortDescription;
        /// <summary>
        /// Nothing keeps ShortDescription consistent with Description. Each is assigned and
        /// validated separately, and this one has a 255-character cap and no Required rule.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The Short Description of the Lab Order at the time the Lab Order was applied.", ParentTable = "")]
        [DisplayName("Short Description")]
        [MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
        public virtual string ShortDescription
        {
            get
            {
                return this._shortDescription;
            }
            set
            {
                if (value == this._shortDescription)
                {
                    return;
                }

                this._shortDescription = value;
                this.OnPropertyChanged(value);
            }
        }

        private BillStatus? _billStatus;
        /// <summary>
        /// For a nullable enum, Required fails only on null. Any value passes, even a number cast
        /// to BillStatus that names no member. The MaxLength 9 in PropertyDescription is not
        /// checked by any DataAnnotations attribute.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Bill Status", Description = "", Hint = "The Bill Status of the Lab Order.", ParentTable = "")]
        [DisplayName("Bill Status")]
        [Required(ErrorMessage = "Bill Status is required")]
        public virtual BillStatus? BillStatus
        {
            get
            {
                return this._billStatus;
            }
            set
            {
                if (value == this._billStatus)
                {
                    return;
                }

                this._billStatus = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _orderingUserId;
        /// <summary>
        /// This is the Required user who applied the code. OrderingProviderId further down is a
        /// separate optional field, and neither setter changes the other.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering User", Description = "", Hint = "The Dravivel User who applied the Lab Code in the Encounter.", ParentTable = "")]
        [DisplayName("Ordering User")]
        [Required(ErrorMessage = "Ordering User is required")]
        public virtual int? OrderingUserId
        {
            get
            {
                return this._orderingUserId;
            }
            set
            {
                if (value == this._orderingUserId)
                {
                    return;
                }

                this._orderingUserId = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _testDate;
        /// <summary>
        /// The UI label is Order Date while the property is TestDate. LogicalFieldType.DateOnly is
        /// metadata only: the setter keeps whatever time part the DateTime carries. Two values on
        /// the same day with different times therefore count as a change and notify.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Order Date", Description = "", Hint = "The Order Date for the Lab.", ParentTable = "")]
        [DisplayName("Order Date")]
        [Required(ErrorMessage = "Order Date is required")]
        public virtual DateTime? TestDate
        {
            get
            {
                return this._testDate;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. A UTC value and a local
                // value with the same clock reading compare equal, so the second assignment is
                // skipped and the field keeps the first Kind.
                if (value == this._testDate)
                {
                    return;
                }

                this._testDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _collectDate;
        /// <summary>
        /// Unlike TestDate, this is tagged DateTime, so the time of day is part of the value. No
        /// rule here orders it against TestDate or PerformedDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Collect Date", Description = "", Hint = "The Date that the Lab specimen was Collected.", ParentTable = "")]
        [DisplayName("Collect Date")]
        public virtual DateTime? CollectDate
        {
            get
            {
                return this._collectDate;
            }
            set
            {
                if (value == this._collectDate)
                {
                    return;
                }

                this._collectDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _collectedBy;
        /// <summary>
        /// Stored as free text of up to 200 characters rather than as a user id, so it is not tied
        /// to OrderingUserId or to any other key in this class.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collect User", Description = "", Hint = "The person who collected the Lab specimen.", ParentTable = "")]
        [DisplayName("Collect User")]
        [MaxLength(200, ErrorMessage = "Collect User exceeds maximum length of 200")]
        public virtual string CollectedBy
        {
            get
            {
                return this._collectedBy;
            }
            set
            {
                if (value == this._collectedBy)
                {
                    return;
                }

                this._collectedBy = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _certifiedDate;
        /// <summary>
        /// CertifiedDate and CertifiedBy are set independently. Nothing here requires one of them
        /// when the other is filled in.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Certified Date", Description = "", Hint = "The date that the Lab Order was Certified.", ParentTable = "")]
        [DisplayName("Certified Date")]
        public virtual DateTime? CertifiedDate
        {
            get
            {
                return this._certifiedDate;
            }
            set
            {
                if (value == this._certifiedDate)
                {
                    return;
                }

                this._certifiedDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _certifiedBy;
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Certified By", Description = "", Hint = "The person who Certified the Lab Order.", ParentTable = "")]
        [DisplayName("Certified By")]
        [MaxLength(200, ErrorMessage = "Certified By exceeds maximum length of 200")]
        public virtual string CertifiedBy
        {
            get
            {
                return this._certifiedBy;
            }
            set
            {
                if (value == this._certifiedBy)
                {
                    return;
                }

                this._certifiedBy = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _specimenType;
        /// <summary>
        /// SpecimenType, BodySite, Container and Storage have the same shape: optional text capped
        /// at 40 characters, where null and the empty string are both valid.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Specimen Type", Description = "", Hint = "The Lab Order Specimen Type.", ParentTable = "")]
        [DisplayName("Lab Specimen Type")]
        [MaxLength(40, ErrorMessage = "Lab Specimen Type exceeds maximum length of 40")]
        public virtual string SpecimenType
        {
            get
            {
                return this._specimenType;
            }
            set
            {
                if (value == this._specimenType)
                {
                    return;
                }

                this._specimenType = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _bodySite;
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Body Site", Description = "", Hint = "The Lab Order Body Site from where the specimen was obtained.", ParentTable = "")]
        [DisplayName("Lab Body Site")]
        [MaxLength(40, ErrorMessage = "Lab Body Site exceeds maximum length of 40")]
        public virtual string BodySite
        {
            get
            {
                return this._bodySite;
            }
            set
            {
                if (value == this._bodySite)
                {
                    return;
                }

                this._bodySite = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _container;
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Container", Description = "", Hint = "The Container that the Lab specimen was placed into.", ParentTable = "")]
        [DisplayName("Lab Container")]
        [MaxLength(40, ErrorMessage = "Lab Container exceeds maximum length of 40")]
        public virtual string Container
        {
            get
            {
                return this._container;
            }
            set
            {
                if (value == this._container)
                {
                    return;
                }

                this._container = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _storage;
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Storage Type", Description = "", Hint = "The Lab Order Storage Type.", ParentTable = "")]
        [DisplayName("Lab Storage Type")]
        [MaxLength(40, ErrorMessage = "Lab Storage Type exceeds maximum length of 40")]
        public virtual string Storage
        {
            get
            {
                return this._storage;
            }
            set
            {
                if (value == this._storage)
                {
                    return;
                }

                this._storage = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _resultStatus;
        /// <summary>
        /// Capped at one character, so a two-letter value such as "CF" fails MaxLength validation
        /// while the setter still stores it. Null and "" are both allowed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status", Description = "", Hint = "The Result Status for the Lab Order.", ParentTable = "")]
        [DisplayName("Result Status")]
        [MaxLength(1, ErrorMessage = "Result Status exceeds maximum length of 1")]
        public virtual string ResultStatus
        {
            get
            {
                return this._resultStatus;
            }
            set
            {
                if (value == this._resultStatus)
                {
                    return;
                }

                this._resultStatus = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _note;
        /// <summary>
        /// PropertyDescription gives -1 and no MaxLength attribute is present, so no length limit
        /// is checked for Note here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note regarding the Lab Order.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return this._note;
            }
            set
            {
                if (value == this._note)
                {
                    return;
                }

                this._note = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _accessionNumber;
        /// <summary>
        /// Optional, 40-character cap. Because the comparison is ordinal, trailing spaces make a
        /// value different from the same number without them, and that difference triggers a
        /// notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Accession Number", Description = "", Hint = "The Accession Number assigned to the Lab Order.", ParentTable = "")]
        [DisplayName("Accession Number")]
        [MaxLength(40, ErrorMessage = "Accession Number exceeds maximum length of 40")]
        public virtual string AccessionNumber
        {
            get
            {
                return this._accessionNumber;
            }
            set
            {
                if (value == this._accessionNumber)
                {
                    return;
                }

                this._accessionNumber = value;
                this.OnPropertyChanged(value);
            }
        }

        private bool? _active;
        /// <summary>
        /// Required, so only null fails. An inactive order (false) is a valid, supplied value.
        /// Nothing in this class changes Active when DeleteDate or DeleteUser is set.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Lab Order is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get
            {
                return this._active;
            }
            set
            {
                if (value == this._active)
                {
                    return;
                }

                this._active = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _orderingProviderId;
        /// <summary>
        /// Optional, unlike OrderingUserId. Any non-null integer is accepted because no range
        /// attribute applies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ordering Provider", Description = "", Hint = "The Ordering Provider for the Lab Order.", ParentTable = "")]
        [DisplayName("Ordering Provider")]
        public virtual int? OrderingProviderId
        {
            get
            {
                return this._orderingProviderId;
            }
            set
            {
                if (value == this._orderingProviderId)
                {
                    return;
                }

                this._orderingProviderId = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _performedDate;
        /// <summary>
        /// Tagged DateTime, so the time part is significant. Nothing here checks that PerformedDate
        /// falls after CollectDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Performed Date", Description = "", Hint = "The date that the Lab Order was completed.", ParentTable = "")]
        [DisplayName("Performed Date")]
        public virtual DateTime? PerformedDate
        {
            get
            {
                return this._performedDate;
            }
            set
            {
                if (value == this._performedDate)
                {
                    return;
                }

                this._performedDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _performedBy;
        /// <summary>
        /// Free text up to 200 characters, like CollectedBy and CertifiedBy, rather than a key to a
        /// user record.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Performed by User", Description = "", Hint = "The User who processed the Lab Order.", ParentTable = "")]
        [DisplayName("Performed by User")]
        [MaxLength(200, ErrorMessage = "Performed by User exceeds maximum length of 200")]
        public virtual string PerformedBy
        {
            get
            {
                return this._performedBy;
            }
            set
            {
                if (value == this._performedBy)
                {
                    return;
                }

                this._performedBy = value;
                this.OnPropertyChanged(value);
            }
        }

        private LabInterfaceStatus? _interfaceStatus;
        /// <summary>
        /// Optional nullable enum, unlike RequestStatus, which is Required. Null is a valid state
        /// here, and any cast value passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface Status", Description = "", Hint = "The Interface Status for the Lab Order.", ParentTable = "")]
        [DisplayName("Interface Status")]
        public virtual LabInterfaceStatus? InterfaceStatus
        {
            get
            {
                return this._interfaceStatus;
            }
            set
            {
                if (value == this._interfaceStatus)
                {
                    return;
                }

                this._interfaceStatus = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _interfaceId;
        /// <summary>
        /// Optional integer with no range check. The setter does not relate it to InterfaceStatus
        /// or Route.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = "The Interface ID Number for the Lab Order.", ParentTable = "")]
        [DisplayName("Interface ID")]
        public virtual int? InterfaceId
        {
            get
            {
                return this._interfaceId;
            }
            set
            {
                if (value == this._interfaceId)
                {
                    return;
                }

                this._interfaceId = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _referenceLabAddress;
        /// <summary>
        /// A single text value of up to 2000 characters. The address is kept as one string, not
        /// split into parts.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reference Lab Address", Description = "", Hint = "The address of the Reference Lab that processed the Lab Order.", ParentTable = "")]
        [DisplayName("Reference Lab Address")]
        [MaxLength(2000, ErrorMessage = "Reference Lab Address exceeds maximum length of 2000")]
        public virtual string ReferenceLabAddress
        {
            get
            {
                return this._referenceLabAddress;
            }
            set
            {
                if (value == this._referenceLabAddress)
                {
                    return;
                }

                this._referenceLabAddress = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _collectedLocation;
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collected Location", Description = "", Hint = "The Collected Location for the Lab Order.", ParentTable = "")]
        [DisplayName("Collected Location")]
        [MaxLength(40, ErrorMessage = "Collected Location exceeds maximum length of 40")]
        public virtual string CollectedLocation
        {
            get
            {
                return this._collectedLocation;
            }
            set
            {
                if (value == this._collectedLocation)
                {
                    return;
                }

                this._collectedLocation = value;
                this.OnPropertyChanged(value);
            }
        }

        private bool? _pscHold;
        /// <summary>
        /// Required bool?, so false is a complete answer and only null fails validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PSC Hold", Description = "", Hint = "Indicates if the Lab Order is a Patient Service Center Hold order.", ParentTable = "")]
        [DisplayName("PSC Hold")]
        [Required(ErrorMessage = "PSC Hold is required")]
        public virtual bool? PscHold
        {
            get
            {
                return this._pscHold;
            }
            set
            {
                if (value == this._pscHold)
                {
                    return;
                }

                this._pscHold = value;
                this.OnPropertyChanged(value);
            }
        }

        private decimal? _sampleVolume;
        /// <summary>
        /// PropertyDescription carries MaxLength 6 and Scale 2, but no DataAnnotations attribute
        /// enforces them. A value such as 1234.567 is stored unchanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 6, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Sample Volume", Description = "", Hint = "The Sample Volume for the Lab Order.", ParentTable = "")]
        [DisplayName("Sample Volume")]
        public virtual decimal? SampleVolume
        {
            get
            {
                return this._sampleVolume;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so 2.5m and 2.50m compare equal.
                // Assigning 2.50 when 2.5 is stored returns here, and the field keeps the scale of
                // the earlier value.
                if (value == this._sampleVolume)
                {
                    return;
                }

                this._sampleVolume = value;
                this.OnPropertyChanged(value);
            }
        }

        private bool? _fasting;
        /// <summary>
        /// Null, true and false are three distinct stored states. Null is valid because no Required
        /// rule applies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fasting", Description = "", Hint = "Indicates if the Patient was Fasting when the specimen was obtained.", ParentTable = "")]
        [DisplayName("Fasting")]
        public virtual bool? Fasting
        {
            get
            {
                return this._fasting;
            }
            set
            {
                if (value == this._fasting)
                {
                    return;
                }

                this._fasting = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _externalSpecimenNumber;
        /// <summary>
        /// Optional, capped at 2000 characters, and independent of AccessionNumber; the setter
        /// keeps no link between the two.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "External Specimen Number", Description = "", Hint = "The External Specimen Number for the Lab Order.", ParentTable = "")]
        [DisplayName("External Specimen Number")]
        [MaxLength(2000, ErrorMessage = "External Specimen Number exceeds maximum length of 2000")]
        public virtual string ExternalSpecimenNumber
        {
            get
            {
                return this._externalSpecimenNumber;
            }
            set
            {
                if (value == this._externalSpecimenNumber)
                {
                    return;
                }

                this._externalSpecimenNumber = value;
                this.OnPropertyChanged(value);
            }
        }

        private LabRequestStatus? _requestStatus;
        /// <summary>
        /// Required nullable enum. Only null fails, so a new instance is invalid until some status
        /// is assigned.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Request Status", Description = "", Hint = "The Lab Order Request Status.", ParentTable = "")]
        [DisplayName("Request Status")]
        [Required(ErrorMessage = "Request Status is required")]
        public virtual LabRequestStatus? RequestStatus
        {
            get
            {
                return this._requestStatus;
            }
            set
            {
                if (value == this._requestStatus)
                {
                    return;
                }

                this._requestStatus = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _startDate;
        /// <summary>
        /// StartDate, StopDate and Frequency describe standing orders according to their hints, but
        /// all are optional and none is checked against StandingOrder. A StopDate earlier than
        /// StartDate is accepted. Unlike the other dates, these are tagged LogicalFieldType.None.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "The Start Date for the Standing Lab Order.", ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get
            {
                return this._startDate;
            }
            set
            {
                if (value == this._startDate)
                {
                    return;
                }

                this._startDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _stopDate;
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Stop Date", Description = "", Hint = "The Stop Date for the Standing Lab Order.", ParentTable = "")]
        [DisplayName("Stop Date")]
        public virtual DateTime? StopDate
        {
            get
            {
                return this._stopDate;
            }
            set
            {
                if (value == this._stopDate)
                {
                    return;
                }

                this._stopDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _frequency;
        /// <summary>
        /// No range attribute applies, so zero and negative frequencies are stored and pass
        /// validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Frequency", Description = "", Hint = "The Frequency for the Standing Lab Order.", ParentTable = "")]
        [DisplayName("Frequency")]
        public virtual int? Frequency
        {
            get
            {
                return this._frequency;
            }
            set
            {
                if (value == this._frequency)
                {
                    return;
                }

                this._frequency = value;
                this.OnPropertyChanged(value);
            }
        }

        private bool? _restricted;
        /// <summary>
        /// Required bool?; false passes and only null fails.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Lab Order is Restricted.", ParentTable = "")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            get
            {
                return this._restricted;
            }
            set
            {
                if (value == this._restricted)
                {
                    return;
                }

                this._restricted = value;
                this.OnPropertyChanged(value);
            }
        }

        private bool? _showOnStatement;
        /// <summary>
        /// Required bool?; false passes and only null fails. Nothing here reads it.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
        [DisplayName("Show On Statement")]
        [Required(ErrorMessage = "Show On Statement is required")]
        public virtual bool? ShowOnStatement
        {
            get
            {
                return this._showOnStatement;
            }
            set
            {
                if (value == this._showOnStatement)
                {
                    return;
                }

                this._showOnStatement = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _actionGuid;
        /// <summary>
        /// Held as a string rather than a Guid, so comparison is textual. The same GUID written in
        /// upper case and in lower case counts as a change and notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 128, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action GUID", Description = "", Hint = "Indicates if the Lab Order was applied as a result of a Form Action.", ParentTable = "")]
        [DisplayName("Action GUID")]
        [MaxLength(128, ErrorMessage = "Action GUID exceeds maximum length of 128")]
        public virtual string ActionGuid
        {
            get
            {
                return this._actionGuid;
            }
            set
            {
                if (value == this._actionGuid)
                {
                    return;
                }

                this._actionGuid = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _formXml;
        /// <summary>
        /// No length limit is declared. String equality checks length before characters, so
        /// replacing XML with text of a different length is detected quickly, while text of the
        /// same length is compared in full.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Form XML", Description = "", Hint = "The Form in XML format.", ParentTable = "")]
        [DisplayName("Form XML")]
        public virtual string FormXml
        {
            get
            {
                return this._formXml;
            }
            set
            {
                if (value == this._formXml)
                {
                    return;
                }

                this._formXml = value;
                this.OnPropertyChanged(value);
            }
        }

        private int? _frmId;
        /// <summary>
        /// Optional integer key with no range check. Nothing in this class ties it to FormXml or
        /// ActionGuid.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Frm Id", Description = "", Hint = "The unique number of the Form.", ParentTable = "")]
        [DisplayName("Frm Id")]
        public virtual int? FrmId
        {
            get
            {
                return this._frmId;
            }
            set
            {
                if (value == this._frmId)
                {
                    return;
                }

                this._frmId = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _createUser;
        /// <summary>
        /// The Create, Update and Delete user fields share a 60-character cap and have no Required
        /// rule. Nothing in this class fills them, so they change only when a caller assigns them.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return this._createUser;
            }
            set
            {
                if (value == this._createUser)
                {
                    return;
                }

                this._createUser = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        /// <summary>
        /// MaxLength 0 here is PropertyDescription metadata only. No DataAnnotations attribute
        /// applies to this DateTime?.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                if (value == this._createDate)
                {
                    return;
                }

                this._createDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return this._updateUser;
            }
            set
            {
                if (value == this._updateUser)
                {
                    return;
                }

                this._updateUser = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                if (value == this._updateDate)
                {
                    return;
                }

                this._updateDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return this._deleteUser;
            }
            set
            {
                if (value == this._deleteUser)
                {
                    return;
                }

                this._deleteUser = value;
                this.OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        /// <summary>
        /// Setting DeleteDate does not change Active or any other property. Each audit field is
        /// assigned on its own.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return this._deleteDate;
            }
            set
            {
                if (value == this._deleteDate)
                {
                    return;
                }

                this._deleteDate = value;
                this.OnPropertyChanged(value);
            }
        }

        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                if (value == this._rowVersion)
                {
                    return;
                }

                this._rowVersion = value;
                this.OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Has no field of its own: the getter returns LabId and the setter assigns LabId. The
        /// equality guard and the OnPropertyChanged call therefore come from LabId's setter, and no
        /// separate call is made for UniqueNumber. Setting UniqueNumber to 42 when LabId is already
        /// 42 does nothing.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.LabId;
            }
            set
            {
                this.LabId = value;
            }
        }

        /// <summary>
        /// Static, so it cannot be overridden. A subclass can only hide it with new, and code that
        /// calls LabModelBase.FriendlyName still gets "Lab".
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Lab";
            }
        }

        /// <summary>
        /// Returns the same text as FriendlyName. Because it is static, it is resolved from the
        /// type named at the call site, not from the runtime type of an instance.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "Lab";
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Modifiers")]
        public virtual List<Encounter.CodeModifierModel> Modifiers { get; set; } = new List<Encounter.CodeModifierModel>();

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Results", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lab Results")]
        public virtual List<Encounter.Labs.LabResultModel> LabResults { get; set; } = new List<Encounter.Labs.LabResultModel>();
    }
}
