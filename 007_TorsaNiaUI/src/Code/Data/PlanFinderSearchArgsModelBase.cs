/*
 * Holds the criteria for a plan search as a set of change-notifying properties. Each property is
 * backed by a private field and exposed through a virtual getter and setter. Every setter compares
 * the incoming value with the stored one and returns at once when they are equal. Otherwise it
 * writes the field first and only then passes the new value to OnPropertyChanged from ModelBase,
 * so notification follows only a real change and anything it triggers reads the updated state.
 * Each property has a PropertyDescription and a DisplayName attribute carrying the same label
 * text. No property reads or changes another, so they can be set in any order.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public class PlanFinderSearchArgsModelBase : ModelBase
{
    /// <summary>
    /// Nullable, so a new instance starts with no plan id rather than 0; the setter accepts null as
    /// well.
    /// </summary>
    private int? _planId;
    private string? _name;
    private string? _city;
    private string? _address1;
    private string? _address2;
    private string? _zipCode;
    private DateTime? _effectiveDate;
    private DateTime? _expirationDate;
    private string? _planIdNumber;
    private decimal? _premium;
    private string? _subCode;
    private string? _phone;
    private string? _interfaceId;
    private string? _institutionPIN;
    private string? _fax;
    /// <summary>
    /// A plain bool, unlike most fields here, so it starts false and has no unset state.
    /// </summary>
    private bool _activeOnly;
    /// <summary>
    /// Starts as an empty list rather than null, so reading StateIds on a fresh instance gives a
    /// list that can be added to straight away. The setter can still replace it with null, so
    /// readers cannot count on it being non-null.
    /// </summary>
    private List<int>? _stateIds = new List<int>();
    private CoverageType? _coverageType;
    private PlanType? _planType;
    private bool _showEligibilityPlans;
    private bool _showSecondaryPlans;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan ID", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Plan ID")]
    public virtual int? PlanId
    {
        get { return _planId; }
        set 
        { 
            // Lifted equality on int? treats null == null as true, so clearing an already empty id
            // raises nothing, while null to 0 counts as a change.
            if (value == _planId) return;
            _planId = value;
            // The field is already updated when this runs, and the new value is passed along; this
            // ordering holds in every setter in the class.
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
            // String == compares contents, so assigning a different instance holding the same text
            // is a no-op. Null and "" are not equal, so changing null to an empty string does
            // notify.
            if (value == _name) return;
            _name = value;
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Address 1")]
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Effective Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Effective Date")]
    public virtual DateTime? EffectiveDate
    {
        get { return _effectiveDate; }
        set 
        { 
            // DateTime equality compares ticks only and ignores Kind, so a Utc value replacing a
            // Local value with the same ticks is treated as unchanged, and the old Kind is kept.
            if (value == _effectiveDate) return;
            _effectiveDate = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Expiration Date")]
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Id Number", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Plan Id Number")]
    public virtual string? PlanIdNumber
    {
        get { return _planIdNumber; }
        set 
        { 
            // Ordinal content comparison: "ab12" and "AB12" differ, so a change in case alone
            // stores and notifies.
            if (value == _planIdNumber) return;
            _planIdNumber = value;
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
            // Decimal equality ignores scale: with 10.5m stored, assigning 10.50m compares equal,
            // so nothing is raised and the stored value keeps scale 1.
            if (value == _premium) return;
            _premium = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sub Code", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Sub Code")]
    public virtual string? SubCode
    {
        get { return _subCode; }
        set 
        { 
            if (value == _subCode) return;
            _subCode = value;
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Interface Id")]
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution PIN", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Institution PIN")]
    public virtual string? InstitutionPIN
    {
        get { return _institutionPIN; }
        set 
        { 
            // Same early return as the other string setters; a null assignment over null is
            // skipped.
            if (value == _institutionPIN) return;
            _institutionPIN = value;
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Only", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Active Only")]
    public virtual bool ActiveOnly
    {
        get { return _activeOnly; }
        set 
        { 
            // Because the field defaults to false, setting false on a new instance raises nothing;
            // only the first true does.
            if (value == _activeOnly) return;
            _activeOnly = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "State Ids", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("State Ids")]
    public virtual List<int>? StateIds
    {
        get { return _stateIds; }
        set 
        { 
            // List equality here is by reference. A new list with the same contents as the current
            // one still replaces it and notifies. Calling Add or Remove on the current list never
            // passes through this setter, so those changes raise nothing.
            if (value == _stateIds) return;
            _stateIds = value;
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
            // The stored value and the incoming value are compared with ==, so setting the same
            // coverage type again, or null over null, is skipped.
            if (value == _coverageType) return;
            _coverageType = value;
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

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show Eligibility Plans", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Show Eligibility Plans")]
    public virtual bool ShowEligibilityPlans
    {
        get { return _showEligibilityPlans; }
        set 
        { 
            // This flag and ShowSecondaryPlans are independent: setting one never reads or changes
            // the other.
            if (value == _showEligibilityPlans) return;
            _showEligibilityPlans = value;
            OnPropertyChanged(value);
        }
    }

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show Secondary Plans", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Show Secondary Plans")]
    public virtual bool ShowSecondaryPlans
    {
        get { return _showSecondaryPlans; }
        set 
        { 
            // As with ActiveOnly, the default is false, so the first notification comes only when
            // the value first becomes true.
            if (value == _showSecondaryPlans) return;
            _showSecondaryPlans = value;
            OnPropertyChanged(value);
        }
    }
}
