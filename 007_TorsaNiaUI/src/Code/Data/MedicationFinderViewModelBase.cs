/*
 * Holds the editable fields of a medication entry, from drug identity and packaging to dispensing
 * amounts and billing flags, as bindable properties. Every setter returns early when the incoming
 * value equals the stored one. Otherwise it stores the value and then calls the inherited
 * OnPropertyChanged with the new value and the property's name as a string literal. The
 * PropertyDescription and DisplayName attributes on each property carry the label and hint text
 * that PropertyDescriptionAttribute.GetPDA reads back by reflection, walking up base types when a
 * subclass override lacks them. The properties are virtual, so subclasses may override both
 * storage and notification.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class MedicationFinderViewModelBase : ModelBase
    {
        /// <summary>
        /// Backing fields begin at their defaults: null for strings and nullable types, and the
        /// type's default for _type. No change notification fires for these starting values, only
        /// for later assignments through the setters.
        /// </summary>
        private string _description;
        private string _sig;
        private int? _refills;
        private int? _daysSupply;
        private decimal? _quantity;
        private string _quantityUnits;
        private int? _medid;
        private string _pmid;
        private FDBDrugType _type;
        private string _nDC;
        private string _form;
        private string _strength;
        private string _route;
        private string _packageDescription;
        private string _labeler;
        private double? _packageSize;
        private decimal? _fee;
        private decimal? _onHand;
        private int? _clinicalCodeId;
        private string _code;
        private string _inputCode;
        private MedicationType? _medicationType;
        private string _dispensableDescription;
        private bool? _billable;
        private bool? _showOnStatement;
        private bool? _custom;
        private string _codeFolderName;

        /// <summary>
        /// On every property here Required is false, MaxLength and Scale are zero, and
        /// LogicalFieldType is None. Only Label and Hint vary, and each Label matches the
        /// DisplayName given just below it, so both must be edited together when renaming a
        /// caption.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Name", Description = "", Hint = "The name of the Drug.", ParentTable = "")]
        [DisplayName("Name")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                // Strings compare by content with ==, so assigning an equal but distinct string
                // instance raises nothing. Null equals only null, so going from null to an empty
                // string does reach OnPropertyChanged.
                if (value == _description)
                    return;
                _description = value;
                // The property name is passed as a literal, so it must be updated by hand if the
                // property is renamed; the new value travels with it.
                OnPropertyChanged(value, "Description");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Sig", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Sig")]
        public virtual string Sig
        {
            get { return _sig; }
            set
            {
                if (value == _sig)
                    return;
                // The field is written before OnPropertyChanged runs, so any handler that reads
                // Sig during the notification already sees the new value.
                _sig = value;
                OnPropertyChanged(value, "Sig");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Refills", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Refills")]
        public virtual int? Refills
        {
            get { return _refills; }
            set
            {
                // For int?, null == null is true and null == 0 is false. Clearing Refills from 0
                // to null therefore notifies, while assigning null when it is already null does
                // not.
                if (value == _refills)
                    return;
                _refills = value;
                OnPropertyChanged(value, "Refills");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Days Supply", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Days Supply")]
        public virtual int? DaysSupply
        {
            get { return _daysSupply; }
            set
            {
                if (value == _daysSupply)
                    return;
                _daysSupply = value;
                OnPropertyChanged(value, "DaysSupply");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Quantity", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Quantity")]
        public virtual decimal? Quantity
        {
            get { return _quantity; }
            set
            {
                // Decimal equality ignores trailing zeros. Changing Quantity from 2.0 to 2.00
                // counts as no change, so the stored value keeps its old scale and no notification
                // is sent.
                if (value == _quantity)
                    return;
                _quantity = value;
                OnPropertyChanged(value, "Quantity");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Quantity Units", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Quantity Units")]
        public virtual string QuantityUnits
        {
            get { return _quantityUnits; }
            set
            {
                if (value == _quantityUnits)
                    return;
                _quantityUnits = value;
                OnPropertyChanged(value, "QuantityUnits");
            }
        }
        /// <summary>
        /// Medid is a nullable number while Pmid below is a string, so an absent value is null for
        /// Medid but may be null or empty for Pmid, and the two guards treat those cases
        /// differently.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "MedId", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("MedId")]
        public virtual int? Medid
        {
            get { return _medid; }
            set
            {
                if (value == _medid)
                    return;
                _medid = value;
                OnPropertyChanged(value, "Medid");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "PMId", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("PMId")]
        public virtual string Pmid
        {
            get { return _pmid; }
            set
            {
                if (value == _pmid)
                    return;
                _pmid = value;
                OnPropertyChanged(value, "Pmid");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "FDB Drug Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("FDB Drug Type")]
        public virtual FDBDrugType Type
        {
            get { return _type; }
            set
            {
                if (value == _type)
                    return;
                _type = value;
                OnPropertyChanged(value, "Type");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "NDC Number", Description = "", Hint = "The 10 digit NDC number identifies the labeler, product and package size.", ParentTable = "")]
        [DisplayName("NDC Number")]
        public virtual string NDC
        {
            get { return _nDC; }
            set
            {
                // The NDC text is stored exactly as given; this setter does no length, digit or
                // format check, so the ten-digit shape in the hint is not enforced here.
                if (value == _nDC)
                    return;
                _nDC = value;
                OnPropertyChanged(value, "NDC");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Form", Description = "", Hint = "The physical form of the Drug.", ParentTable = "")]
        [DisplayName("Form")]
        public virtual string Form
        {
            get { return _form; }
            set
            {
                if (value == _form)
                    return;
                _form = value;
                OnPropertyChanged(value, "Form");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Strength", Description = "", Hint = "The Strength of the Drug.", ParentTable = "")]
        [DisplayName("Strength")]
        public virtual string Strength
        {
            get { return _strength; }
            set
            {
                if (value == _strength)
                    return;
                _strength = value;
                OnPropertyChanged(value, "Strength");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Route", Description = "", Hint = "The path by which the Drug is brought into contact with the body.", ParentTable = "")]
        [DisplayName("Route")]
        public virtual string Route
        {
            get { return _route; }
            set
            {
                if (value == _route)
                    return;
                _route = value;
                OnPropertyChanged(value, "Route");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Package", Description = "", Hint = "The Package Type.", ParentTable = "")]
        [DisplayName("Package")]
        public virtual string PackageDescription
        {
            get { return _packageDescription; }
            set
            {
                if (value == _packageDescription)
                    return;
                _packageDescription = value;
                OnPropertyChanged(value, "PackageDescription");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Labeler", Description = "", Hint = "The labeler of the Packaged Drug.", ParentTable = "")]
        [DisplayName("Labeler")]
        public virtual string Labeler
        {
            get { return _labeler; }
            set
            {
                if (value == _labeler)
                    return;
                _labeler = value;
                OnPropertyChanged(value, "Labeler");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Package Size", Description = "", Hint = "The Size of the Package.", ParentTable = "")]
        [DisplayName("Package Size")]
        public virtual double? PackageSize
        {
            get { return _packageSize; }
            set
            {
                // For double?, NaN never equals itself, even when lifted to nullable. Assigning
                // NaN to PackageSize therefore calls OnPropertyChanged every time, even when NaN
                // is already stored.
                if (value == _packageSize)
                    return;
                _packageSize = value;
                OnPropertyChanged(value, "PackageSize");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Fee", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Fee")]
        public virtual decimal? Fee
        {
            get { return _fee; }
            set
            {
                // Fee and OnHand follow the same decimal rule as Quantity: amounts such as 5.5 and
                // 5.50 compare equal, so switching between them is ignored.
                if (value == _fee)
                    return;
                _fee = value;
                OnPropertyChanged(value, "Fee");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "On Hand", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("On Hand")]
        public virtual decimal? OnHand
        {
            get { return _onHand; }
            set
            {
                if (value == _onHand)
                    return;
                _onHand = value;
                OnPropertyChanged(value, "OnHand");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Clincial Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clincial Code Id")]
        public virtual int? ClinicalCodeId
        {
            get { return _clinicalCodeId; }
            set
            {
                if (value == _clinicalCodeId)
                    return;
                _clinicalCodeId = value;
                OnPropertyChanged(value, "ClinicalCodeId");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Code", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Code")]
        public virtual string Code
        {
            get { return _code; }
            set
            {
                if (value == _code)
                    return;
                _code = value;
                OnPropertyChanged(value, "Code");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Input Code", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Input Code")]
        public virtual string InputCode
        {
            get { return _inputCode; }
            set
            {
                if (value == _inputCode)
                    return;
                _inputCode = value;
                OnPropertyChanged(value, "InputCode");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Medication Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Medication Type")]
        public virtual MedicationType? MedicationType
        {
            get { return _medicationType; }
            set
            {
                // For this nullable value, null equals only null, and two non-null values compare
                // by value. Assigning null to an unset MedicationType does nothing, while any
                // first real value notifies.
                if (value == _medicationType)
                    return;
                _medicationType = value;
                OnPropertyChanged(value, "MedicationType");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Dispensable Description", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Dispensable Description")]
        public virtual string DispensableDescription
        {
            get { return _dispensableDescription; }
            set
            {
                if (value == _dispensableDescription)
                    return;
                _dispensableDescription = value;
                OnPropertyChanged(value, "DispensableDescription");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Billable", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Billable")]
        public virtual bool? Billable
        {
            get { return _billable; }
            set
            {
                // bool? has three states, so moving between any two of null, false and true
                // notifies. Assigning false twice notifies only the first time.
                if (value == _billable)
                    return;
                _billable = value;
                OnPropertyChanged(value, "Billable");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Show On Statement", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Show On Statement")]
        public virtual bool? ShowOnStatement
        {
            get { return _showOnStatement; }
            set
            {
                if (value == _showOnStatement)
                    return;
                _showOnStatement = value;
                OnPropertyChanged(value, "ShowOnStatement");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Custom", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Custom")]
        public virtual bool? Custom
        {
            get { return _custom; }
            set
            {
                if (value == _custom)
                    return;
                _custom = value;
                OnPropertyChanged(value, "Custom");
            }
        }
        [PropertyDescription(Required = false, MaxLength = (0), Scale = 0, LogicalFieldType = (LogicalFieldType.None), Label = "Folder", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Folder")]
        public virtual string CodeFolderName
        {
            get { return _codeFolderName; }
            set
            {
                // This uses the same content comparison as the other string setters: only a change
                // in text or in null-ness passes through to OnPropertyChanged.
                if (value == _codeFolderName)
                    return;
                _codeFolderName = value;
                OnPropertyChanged(value, "CodeFolderName");
            }
        }
    }
}
