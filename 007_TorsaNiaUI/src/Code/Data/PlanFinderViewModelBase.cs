/*
 * Carries the descriptive data for a single plan as change-notifying properties built on
 * ModelBase. This covers identifiers, name and address, phone and fax, plan and coverage type,
 * dates, premium, notes, contact and fee-schedule names, and several flags. Every setter follows
 * the same steps. It returns early when the new value equals the stored one, otherwise it writes
 * the field and passes the new value to OnPropertyChanged. Each property also carries a
 * PropertyDescription and a DisplayName attribute with identical labels, and some of these labels
 * differ from the property names. The yes/no values are nullable bools, so each can be true, false
 * or unset, and the state is one string.
 */
#nullable enable

using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public class PlanFinderViewModelBase : ModelBase
{
    private int? _planId;
    private string? _name;
    private string? _address1;
    private string? _address2;
    private string? _city;
    private string? _zipCode;
    private string? _phone;
    private string? _fax;
    private PlanType? _planType;
    private CoverageType? _coverageType;
    private string? _subcode;
    private DateTime? _effectiveDate;
    private DateTime? _expirationDate;
    private decimal? _premium;
    /// <summary>
    /// Nullable bool: null, false and true are three distinct states, and a new instance starts at
    /// null rather than false.
    /// </summary>
    private bool? _active;
    private string? _planIdNumber;
    private string? _instPin;
    private string? _instGroup;
    private string? _interfaceId;
    private string? _note;
    /// <summary>
    /// A single free-text string, not a list of ids, so any formatting or parsing of the state is
    /// up to whatever sets it.
    /// </summary>
    private string? _state;
    private bool? _autoBursar;
    private string? _contactDisplayName;
    private string? _feeScheduleName;
    /// <summary>
    /// Like _active and _autoBursar, this starts null, so "not known" stays distinct from "not
    /// secondary".
    /// </summary>
    private bool? _secondary;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan ID", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Plan ID")]
    public virtual int? PlanId
    {
        get { return _planId; }
        set 
        { 
            // Lifted int? equality makes null over null a no-op; null to 0 is a real change and
            // notifies.
            if (value == _planId) return;
            _planId = value;
            // OnPropertyChanged runs after the field is written and receives the new value; every
            // setter below keeps this order.
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Name")]
    public virtual string? Name
    {
        get { return _name; }
        set 
        { 
            // String == compares text, so an equal string from a different source is skipped, but
            // null and "" differ and switching between them notifies.
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The label text is "Address" although the property is Address1, so anything that reads the
    /// attributes shows "Address" for it, not the property name.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Address")]
    public virtual string? Address1
    {
        get { return _address1; }
        set 
        { 
            if (value == _address1) return;
            _address1 = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 2", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Address 2")]
    public virtual string? Address2
    {
        get { return _address2; }
        set 
        { 
            if (value == _address2) return;
            _address2 = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "City", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("City")]
    public virtual string? City
    {
        get { return _city; }
        set 
        { 
            if (value == _city) return;
            _city = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Zip Code", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Zip Code")]
    public virtual string? ZipCode
    {
        get { return _zipCode; }
        set 
        { 
            if (value == _zipCode) return;
            _zipCode = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Phone", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Phone")]
    public virtual string? Phone
    {
        get { return _phone; }
        set 
        { 
            if (value == _phone) return;
            _phone = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fax", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Fax")]
    public virtual string? Fax
    {
        get { return _fax; }
        set 
        { 
            if (value == _fax) return;
            _fax = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Type", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Plan Type")]
    public virtual PlanType? PlanType
    {
        get { return _planType; }
        set 
        { 
            if (value == _planType) return;
            _planType = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Coverage Type", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Coverage Type")]
    public virtual CoverageType? CoverageType
    {
        get { return _coverageType; }
        set 
        { 
            // Compared with ==, so reassigning the current coverage type, or null over null,
            // raises nothing.
            if (value == _coverageType) return;
            _coverageType = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subcode", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Subcode")]
    public virtual string? Subcode
    {
        get { return _subcode; }
        set 
        { 
            // The property and field are spelled Subcode, and the label matches that spelling.
            if (value == _subcode) return;
            _subcode = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Effective Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Effective Date")]
    public virtual DateTime? EffectiveDate
    {
        get { return _effectiveDate; }
        set 
        { 
            // DateTime equality looks at ticks only, so a value differing just in Kind is treated
            // as unchanged and the old Kind is kept.
            if (value == _effectiveDate) return;
            _effectiveDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Labelled "Expiration" rather than the full property name.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Expiration")]
    public virtual DateTime? ExpirationDate
    {
        get { return _expirationDate; }
        set 
        { 
            if (value == _expirationDate) return;
            _expirationDate = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Premium", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Premium")]
    public virtual decimal? Premium
    {
        get { return _premium; }
        set 
        { 
            // Decimal equality ignores trailing zeros: 25.0m replacing 25.00m compares equal, so
            // the old scale is kept and nothing is raised.
            if (value == _premium) return;
            _premium = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Active")]
    public virtual bool? Active
    {
        get { return _active; }
        set 
        { 
            // With lifted bool? equality, null to false and false to null both count as changes
            // and notify. Only a repeat of the same state is skipped.
            if (value == _active) return;
            _active = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan ID Number", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Plan ID Number")]
    public virtual string? PlanIdNumber
    {
        get { return _planIdNumber; }
        set 
        { 
            if (value == _planIdNumber) return;
            _planIdNumber = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The property name InstPin differs from the label "Inst. PIN".
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inst. PIN", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Inst. PIN")]
    public virtual string? InstPin
    {
        get { return _instPin; }
        set 
        { 
            if (value == _instPin) return;
            _instPin = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inst. Group", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Inst. Group")]
    public virtual string? InstGroup
    {
        get { return _instGroup; }
        set 
        { 
            if (value == _instGroup) return;
            _instGroup = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Interface ID")]
    public virtual string? InterfaceId
    {
        get { return _interfaceId; }
        set 
        { 
            if (value == _interfaceId) return;
            _interfaceId = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Note")]
    public virtual string? Note
    {
        get { return _note; }
        set 
        { 
            // Same content comparison as the other strings; an edit that changes only letter case
            // still counts as a change.
            if (value == _note) return;
            _note = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("State")]
    public virtual string? State
    {
        get { return _state; }
        set 
        { 
            // The comparison is by text, so "TX" and "tx" are different values.
            if (value == _state) return;
            _state = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Auto Bursar", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Auto Bursar")]
    public virtual bool? AutoBursar
    {
        get { return _autoBursar; }
        set 
        { 
            // Three-state like Active: going from null to false is a change and notifies.
            if (value == _autoBursar) return;
            _autoBursar = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Labelled "Contact", so the label hides that the property holds a display name.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Contact", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Contact")]
    public virtual string? ContactDisplayName
    {
        get { return _contactDisplayName; }
        set 
        { 
            if (value == _contactDisplayName) return;
            _contactDisplayName = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Labelled "Fee Schedule"; the property holds only the schedule's name as a string.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fee Schedule", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Fee Schedule")]
    public virtual string? FeeScheduleName
    {
        get { return _feeScheduleName; }
        set 
        { 
            if (value == _feeScheduleName) return;
            _feeScheduleName = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Secondary", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Secondary")]
    public virtual bool? Secondary
    {
        get { return _secondary; }
        set 
        { 
            // The same three-state rule applies: null, false and true each count as a different
            // value.
            if (value == _secondary) return;
            _secondary = value;
            OnPropertyChanged(value);
        }
    }
}
