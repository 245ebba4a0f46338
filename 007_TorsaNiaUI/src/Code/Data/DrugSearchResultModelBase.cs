/*
 * Holds one row of a drug search result: descriptions, several nullable numeric identifiers, a
 * string PmId, an FDBDrugType, and packaging and labeler details. Every property uses one pattern:
 * the setter compares the incoming value with its backing field and returns at once when they are
 * equal. Otherwise it stores the value and then calls the inherited OnPropertyChanged with the
 * value and the property name. Because the field is stored first, a handler reading the property
 * sees the new value. No property checks its value or ties it to another, so any mix of nulls is
 * accepted.
 */
using System;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Properties are virtual, so a subclass can override them; an override that does not call the
    /// base setter skips both the equality check and the notification.
    /// </summary>
    public class DrugSearchResultModelBase : ModelBase 
    {
        private string _dispensableDescription;
        private string _description;
        /// <summary>
        /// The four numeric identifiers are nullable, so an unknown id is null rather than zero; a
        /// new instance starts with all four null.
        /// </summary>
        private System.Nullable<int> _mnId;
        private System.Nullable<int> _rmId;
        private System.Nullable<int> _rdfmId;
        private System.Nullable<int> _medId;
        /// <summary>
        /// _pmId is a string while the other ids are int?, so it is stored and compared as text,
        /// not as a number.
        /// </summary>
        private string _pmId;
        private FDBDrugType _type;
        private string _genericDrugName;
        private string _nDC;
        private string _form;
        private string _strength;
        private string _strengthUnit;
        private string _route;
        private string _packageDescription;
        /// <summary>
        /// _packageSize is a double?, so it holds fractional sizes such as 2.5 as well as null.
        /// </summary>
        private System.Nullable<double> _packageSize;
        private string _labelerName;
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Dispensable Description", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Dispensable Description")]
        public virtual string DispensableDescription
        {
            get
            {
                return _dispensableDescription;
            }
            set
            {
                // String comparison with == is ordinal and case-sensitive, so "Tablet" replacing
                // "tablet" counts as a change, and null differs from an empty string.
                if (value == _dispensableDescription) { return; }
                _dispensableDescription = value;
                OnPropertyChanged(value, nameof(DispensableDescription));
            }
        }

        /// <summary>
        /// The label here is "Name" though the member is Description; DisplayName supplies the
        /// caption that TypeDescriptor-based consumers show, so it differs from the member name.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Name", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Name")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value == _description) { return; }
                _description = value;
                OnPropertyChanged(value, nameof(Description));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Mn Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Mn Id")]
        public virtual System.Nullable<int> MnId
        {
            get
            {
                return _mnId;
            }
            set
            {
                // Nullable ints use lifted equality: null == null is true, so clearing an id that
                // is already null raises nothing, while null and 0 are unequal and do notify.
                if (value == _mnId) { return; }
                _mnId = value;
                OnPropertyChanged(value, nameof(MnId));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Rm Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Rm Id")]
        public virtual System.Nullable<int> RmId
        {
            get
            {
                return _rmId;
            }
            set
            {
                if (value == _rmId) { return; }
                _rmId = value;
                OnPropertyChanged(value, nameof(RmId));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Rdfm Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Rdfm Id")]
        public virtual System.Nullable<int> RdfmId
        {
            get
            {
                return _rdfmId;
            }
            set
            {
                if (value == _rdfmId) { return; }
                _rdfmId = value;
                OnPropertyChanged(value, nameof(RdfmId));
            }
        }

        /// <summary>
        /// MedId (int?) and PmId (string) have the same types as Medid and Pmid in
        /// MonographRequestModelBase, so a selected result's values copy into a request with no
        /// conversion.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Med Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Med Id")]
        public virtual System.Nullable<int> MedId
        {
            get
            {
                return _medId;
            }
            set
            {
                if (value == _medId) { return; }
                _medId = value;
                OnPropertyChanged(value, nameof(MedId));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Pm Id", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Pm Id")]
        public virtual string PmId
        {
            get
            {
                return _pmId;
            }
            set
            {
                if (value == _pmId) { return; }
                _pmId = value;
                OnPropertyChanged(value, nameof(PmId));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Drug Type", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Drug Type")]
        public virtual FDBDrugType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // The enum compares by underlying value; a new result starts at FDBDrugType's zero
                // value, so assigning that value first raises no notification.
                if (value == _type) { return; }
                _type = value;
                OnPropertyChanged(value, nameof(Type));
            }
        }

        /// <summary>
        /// GenericDrugName is stored separately from Description and DispensableDescription; none
        /// of them is derived from another.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Generic Drug Name", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Generic Drug Name")]
        public virtual string GenericDrugName
        {
            get
            {
                return _genericDrugName;
            }
            set
            {
                if (value == _genericDrugName) { return; }
                _genericDrugName = value;
                OnPropertyChanged(value, nameof(GenericDrugName));
            }
        }

        /// <summary>
        /// The value is kept as a string and compared exactly, so text that differs only in case or
        /// spacing counts as a change and notifies.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Ndc", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Ndc")]
        public virtual string NDC
        {
            get
            {
                return _nDC;
            }
            set
            {
                if (value == _nDC) { return; }
                _nDC = value;
                OnPropertyChanged(value, nameof(NDC));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Form", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Form")]
        public virtual string Form
        {
            get
            {
                return _form;
            }
            set
            {
                if (value == _form) { return; }
                _form = value;
                OnPropertyChanged(value, nameof(Form));
            }
        }

        /// <summary>
        /// Strength is free text rather than a number, so it is compared as a string: "10"
        /// replacing "10.0" counts as a different value.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Strength", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Strength")]
        public virtual string Strength
        {
            get
            {
                return _strength;
            }
            set
            {
                if (value == _strength) { return; }
                _strength = value;
                OnPropertyChanged(value, nameof(Strength));
            }
        }

        /// <summary>
        /// StrengthUnit, labelled "Units", is stored apart from Strength; nothing here keeps the
        /// two in step, so callers set both.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Units", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Units")]
        public virtual string StrengthUnit
        {
            get
            {
                return _strengthUnit;
            }
            set
            {
                if (value == _strengthUnit) { return; }
                _strengthUnit = value;
                OnPropertyChanged(value, nameof(StrengthUnit));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Route", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Route")]
        public virtual string Route
        {
            get
            {
                return _route;
            }
            set
            {
                if (value == _route) { return; }
                _route = value;
                OnPropertyChanged(value, nameof(Route));
            }
        }

        /// <summary>
        /// The two package fields are independent: PackageDescription text is never parsed into
        /// PackageSize, or the reverse.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Package Description", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Package Description")]
        public virtual string PackageDescription
        {
            get
            {
                return _packageDescription;
            }
            set
            {
                if (value == _packageDescription) { return; }
                _packageDescription = value;
                OnPropertyChanged(value, nameof(PackageDescription));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Package Size", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Package Size")]
        public virtual System.Nullable<double> PackageSize
        {
            get
            {
                return _packageSize;
            }
            set
            {
                // Double equality has one gap: NaN never equals NaN, so assigning NaN over NaN
                // stores it again and raises the notification each time, while 2.0 over 2.0 is
                // skipped.
                if (value == _packageSize) { return; }
                _packageSize = value;
                OnPropertyChanged(value, nameof(PackageSize));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Labeler", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Labeler")]
        public virtual string LabelerName
        {
            get
            {
                return _labelerName;
            }
            set
            {
                if (value == _labelerName) { return; }
                _labelerName = value;
                // The new value goes to OnPropertyChanged together with the name, after the field
                // already holds it.
                OnPropertyChanged(value, nameof(LabelerName));
            }
        }          
    }
}
