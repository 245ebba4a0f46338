/*
 * Holds one row of additional patient demographics as a change-tracked model. It stores a primary
 * key, the owning patient's key, numbered user-defined text, date, money, memo, image, decimal,
 * integer and boolean slots, audit stamps and a row version string. Every instance property except
 * UniqueNumber keeps its value in a private nullable backing field. Each setter compares the
 * incoming value with the stored one and returns early when they are equal; otherwise it stores
 * the value and then calls the inherited OnPropertyChanged with it. PropertyDescription attributes
 * carry labels, hints, lengths and scales as metadata, while DataAnnotations attributes add
 * validation for the required patient key and the 250- and 60-character string caps. UniqueNumber
 * forwards to PatientAddlDemoId, so the identity declared by EntityModelBase and the table key are
 * the same value.
 */
using System;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// .Net data model for PATIENT_ADDL_DEMO (Patient_Addl_ Demo).
/// </summary>
public class PatientAddlDemoModelBase : EntityModelBase
{
    /// <summary>
    /// Static and expression-bodied, so it is read through the type without any instance and yields
    /// the same text on every read. It is the spelled-out caption, whereas EntityName below is the
    /// compact identifier.
    /// </summary>
    public static string FriendlyName => "Patient Additional Demographics";
    /// <summary>
    /// Matches the class name without its ModelBase suffix and differs from the underscored
    /// PATIENT_ADDL_DEMO table name. Any lookup keyed on this string must use this exact
    /// Pascal-case spelling.
    /// </summary>
    public static string EntityName => "PatientAddlDemo";

    #region Fields

    /// <summary>
    /// Every backing field is nullable and starts as null. A freshly constructed model therefore
    /// reports null rather than 0, false or DateTime.MinValue for each slot, and a slot that was
    /// never set stays distinguishable from a real zero or false.
    /// </summary>
    private int? _patientAddlDemoId;           //Primary key for the PATIENT_ADDL_DEMO table.
    /// <summary>
    /// Nullable even though the PatientId property carries a Required attribute. This lets an
    /// unsaved model exist with no patient yet and fail validation with its 'Patient ID is
    /// required' message, instead of quietly holding 0.
    /// </summary>
    private int? _patientId;                    //Patient ID is the Primary Key for the PATIENT Table.
    /// <summary>
    /// Text slots keep null and the empty string apart: a model holding null that is given an empty
    /// string treats it as a change, stores it and calls OnPropertyChanged.
    /// </summary>
    private string? _text1;                     //User Defined Text Field associated with Patients.
    private string? _text2;                     //User Defined Text Field associated with Patients.
    private string? _text3;                     //User Defined Text Field associated with Patients.
    private string? _text4;                     //User Defined Text Field associated with Patients.
    private string? _text5;                     //User Defined Text Field associated with Patients.
    private string? _text6;                     //User Defined Text Field associated with Patients.
    private string? _text7;                     //User Defined Text Field associated with Patients.
    private string? _text8;                     //User Defined Text Field associated with Patients.
    private string? _text9;                     //User Defined Text Field associated with Patients.
    private string? _text10;                    //User Defined Text Field associated with Patients.
    /// <summary>
    /// Date slots hold a full DateTime, with time of day and Kind included. The DateOnly marking on
    /// their properties is metadata only, and nothing in this class strips the time.
    /// </summary>
    private DateTime? _date1;                   //User Defined Date Field associated with Patients.
    private DateTime? _date2;                   //User Defined Date Field associated with Patients.
    private DateTime? _date3;                   //User Defined Date Field associated with Patients.
    private DateTime? _date4;                   //User Defined Date Field associated with Patients.
    private DateTime? _date5;                   //User Defined Date Field associated with Patients.
    private DateTime? _date6;                   //User Defined Date Field associated with Patients.
    /// <summary>
    /// Money and Decimal slots use decimal, which holds base-ten fractions exactly: 0.10m plus
    /// 0.20m equals 0.30m with no binary rounding residue.
    /// </summary>
    private decimal? _money1;                   //User Defined Patient Field of the Type Money.
    private decimal? _money2;                   //User Defined Patient Field of the Type Money.
    private decimal? _money3;                   //User Defined Patient Field of the Type Money.
    private decimal? _money4;                   //User Defined Patient Field of the Type Money.
    private decimal? _money5;                   //User Defined Patient Field of the Type Money.
    /// <summary>
    /// Memo and image slots are plain strings whose properties have no DataAnnotations length cap,
    /// unlike the Text slots, which are limited to 250 characters.
    /// </summary>
    private string? _memo1;                     //User Defined Patient Field of the Type Memo.
    private string? _memo2;                     //User Defined Patient Field of the Type Memo.
    private string? _image1;                    //User Defined Patient Field of the Type Image.
    private string? _image2;                    //User Defined Patient Field of the Type Image.
    private decimal? _decimal1;                 //User Defined Patient Field of the Type Decimal.
    private decimal? _decimal2;                 //User Defined Patient Field of the Type Decimal.
    private decimal? _decimal3;                 //User Defined Patient Field of the Type Decimal.
    /// <summary>
    /// Integer slots accept the whole int range at this level; the nine-digit MaxLength in their
    /// metadata is not checked by anything in this class.
    /// </summary>
    private int? _integer1;                     //User Defined Patient Field of the Type Integer.
    private int? _integer2;                     //User Defined Patient Field of the Type Integer.
    private int? _integer3;                     //User Defined Patient Field of the Type Integer.
    private int? _integer4;                     //User Defined Patient Field of the Type Integer.
    /// <summary>
    /// Text11 through Text15 are declared after the first four integer slots rather than next to
    /// Text10. Each field is used only by its own property, so declaration order has no effect on
    /// how they behave.
    /// </summary>
    private string? _text11;                    //User Defined Text Field associated with Patients.
    private string? _text12;                    //User Defined Text Field associated with Patients.
    private string? _text13;                    //User Defined Text Field associated with Patients.
    private string? _text14;                    //User Defined Text Field associated with Patients.
    private string? _text15;                    //User Defined Text Field associated with Patients.
    private int? _integer5;                     //User Defined Patient Field of the Type Integer.
    private int? _integer6;                     //User Defined Patient Field of the Type Integer.
    private int? _integer7;                     //User Defined Patient Field of the Type Integer.
    private int? _integer8;                     //User Defined Patient Field of the Type Integer.
    private int? _integer9;                     //User Defined Patient Field of the Type Integer.
    private DateTime? _date7;                   //User Defined Date Field associated with Patients.
    private DateTime? _date8;                   //User Defined Date Field associated with Patients.
    private DateTime? _date9;                   //User Defined Date Field associated with Patients.
    private DateTime? _date10;                  //User Defined Date Field associated with Patients.
    private DateTime? _date11;                  //User Defined Date Field associated with Patients.
    /// <summary>
    /// Boolean slots have three states: null, true and false. Moving from null to false therefore
    /// counts as a change and calls OnPropertyChanged, even though neither value is true.
    /// </summary>
    private bool? _boolean1;                    //User Defined Boolean Field associated with a Patient.
    private bool? _boolean2;                    //User Defined Boolean Field associated with a Patient.
    private bool? _boolean3;                    //User Defined Boolean Field associated with a Patient.
    private bool? _boolean4;                    //User Defined Boolean Field associated with a Patient.
    private bool? _boolean5;                    //User Defined Boolean Field associated with a Patient.
    /// <summary>
    /// The six audit fields have no logic of their own here. Nothing in this class stamps users or
    /// times into them, and they change only when their property setters are called.
    /// </summary>
    private string? _createUser;
    private DateTime? _createDate;
    private string? _updateUser;
    private DateTime? _updateDate;
    private string? _deleteUser;
    private DateTime? _deleteDate;

    /// <summary>
    /// Backs the RowVersion override as a string, so versions are compared by string equality in
    /// its setter.
    /// </summary>
    private string? _rowVersion;

    #endregion

    #region Properties

    /// <summary>
    /// Primary key for the PATIENT_ADDL_DEMO table.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Patient_Addl_ Demo_ID",
                         Description = "",
                         Hint = "Primary key for the PATIENT_ADDL_DEMO table.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient_Addl_ Demo_ID")]
    public virtual int? PatientAddlDemoId
    {
        // Returns the backing field unchanged, so a model that was never given a key reads back
        // null; nothing here generates or defaults the key.
        get => _patientAddlDemoId;
        set
        {
            // Lifted equality on int? treats null and null as equal, so assigning null to a fresh
            // model returns here silently. Assigning 7 where null is stored, or null where 7 is
            // stored, continues to the assignment.
            if (value == _patientAddlDemoId) return;
            // The field is written before the notification call, so anything reached through
            // OnPropertyChanged that reads this property back already sees the new key.
            _patientAddlDemoId = value;
            // Reached only when the value actually differs. After 7 replaces null, further
            // assignments of 7 add no more calls here.
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Patient ID is the Primary Key for the PATIENT Table.
    /// </summary>
    [PropertyDescription(Required = true,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Patient ID",
                         Description = "",
                         Hint = "Patient ID is the Primary Key for the PATIENT Table.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Patient ID")]
    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient ID is required")]
    public virtual int? PatientId
    {
        // May return null despite the Required attribute, because validation is separate from
        // storage. Reading .Value on a null result throws InvalidOperationException, so callers
        // need to check HasValue first.
        get => _patientId;
        set
        {
            // Assigning 0 where null is stored counts as a change and stores 0. RequiredAttribute
            // accepts 0 because, for a non-string value, it rejects only null; only a null key
            // produces the 'Patient ID is required' error.
            if (value == _patientId) return;
            _patientId = value;
            // Passes only the new patient key. The old key is already overwritten by this point,
            // so a listener that needs the previous value cannot read it from this object.
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 1",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 1")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 1 exceeds maximum length of 250")]
    public virtual string? Text1
    {
        // Hands back the stored reference as is, with no trimming or null-to-empty conversion, so
        // whitespace in the value survives a round trip.
        get => _text1;
        set
        {
            // String equality here is ordinal and case-sensitive. 'abc' over 'abc' returns early
            // even when the two are different string instances, while 'ABC' over 'abc' is a
            // change.
            if (value == _text1) return;
            // No length check happens on assignment. A 300-character string is stored and
            // reported, and only DataAnnotations validation against the 250 cap flags it later.
            _text1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 2",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 2")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 2 exceeds maximum length of 250")]
    public virtual string? Text2
    {
        get => _text2;
        set
        {
            // A null value passes the MaxLength(250) check, since that attribute treats null as
            // valid, so clearing Text2 to null does not produce the length error.
            if (value == _text2) return;
            _text2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 3",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 3")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 3 exceeds maximum length of 250")]
    public virtual string? Text3
    {
        get => _text3;
        set
        {
            // Length is counted in UTF-16 code units, so a character outside the Basic
            // Multilingual Plane, such as many emoji, uses two of the 250 allowed. 125 such
            // characters already reach the cap.
            if (value == _text3) return;
            _text3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 4",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 4")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 4 exceeds maximum length of 250")]
    public virtual string? Text4
    {
        get => _text4;
        set
        {
            // The length boundary is inclusive. A value of exactly 250 characters validates, and
            // 251 is the first length that produces 'Text 4 exceeds maximum length of 250'.
            if (value == _text4) return;
            _text4 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 5",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 5")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 5 exceeds maximum length of 250")]
    public virtual string? Text5
    {
        get => _text5;
        set
        {
            // Whitespace counts toward the cap and toward equality: two spaces are not equal to an
            // empty string or null, so assigning them stores the spaces and calls
            // OnPropertyChanged.
            if (value == _text5) return;
            _text5 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 6",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 6")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 6 exceeds maximum length of 250")]
    public virtual string? Text6
    {
        get => _text6;
        set
        {
            // Ordinal comparison does not normalise Unicode. An accented letter stored precomposed
            // and the same letter written as a base letter plus a combining mark compare unequal
            // and count as a change.
            if (value == _text6) return;
            _text6 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 7",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 7")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 7 exceeds maximum length of 250")]
    public virtual string? Text7
    {
        get => _text7;
        set
        {
            // Strings are immutable and the assignment below keeps the caller's reference, so
            // later work elsewhere cannot alter the text stored in this slot.
            if (value == _text7) return;
            _text7 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 8",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 8")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 8 exceeds maximum length of 250")]
    public virtual string? Text8
    {
        get => _text8;
        set
        {
            // Setting Text8 to the value it already holds does not call OnPropertyChanged at all,
            // so any effect of that call is skipped for a same-value write.
            if (value == _text8) return;
            _text8 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 9",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 9")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 9 exceeds maximum length of 250")]
    public virtual string? Text9
    {
        get => _text9;
        set
        {
            // Going from 'A' to null is a change, and OnPropertyChanged receives null. Assigning
            // null again afterwards returns here, because string == treats two nulls as equal.
            if (value == _text9) return;
            _text9 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 10",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 10")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 10 exceeds maximum length of 250")]
    public virtual string? Text10
    {
        get => _text10;
        set
        {
            // Like the other text slots, Text10 has its 250 cap only in the DataAnnotations
            // attribute and the PropertyDescription metadata, and both state the same limit.
            if (value == _text10) return;
            _text10 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 1",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 1")]
    public virtual DateTime? Date1
    {
        // Returns the stored DateTime with its original time of day and Kind; nothing converts it
        // to a date-only value despite the DateOnly marking.
        get => _date1;
        set
        {
            // DateTime equality compares ticks only and ignores Kind. Assigning the same tick
            // count labelled Utc over one labelled Local returns here, and the stored Kind stays
            // Local.
            if (value == _date1) return;
            _date1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 2",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 2")]
    public virtual DateTime? Date2
    {
        get => _date2;
        set
        {
            // Two values on the same calendar day but at different times, such as midnight and
            // 09:30, differ in ticks. The assignment counts as a change even though a date-only
            // display would look identical.
            if (value == _date2) return;
            _date2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 3",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 3")]
    public virtual DateTime? Date3
    {
        get => _date3;
        set
        {
            // No DataAnnotations attribute constrains this property. Its PropertyDescription
            // values, MaxLength included, are carried only for code that reads that metadata.
            if (value == _date3) return;
            _date3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 4",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 4")]
    public virtual DateTime? Date4
    {
        get => _date4;
        set
        {
            // Null over null returns early. Null over a stored value is a change that clears the
            // date and calls OnPropertyChanged with null.
            if (value == _date4) return;
            _date4 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 5",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 5")]
    public virtual DateTime? Date5
    {
        get => _date5;
        set
        {
            // Any DateTime is accepted, because this setter has no range check. A
            // default(DateTime) assigned to the slot is stored as a real value rather than as
            // null.
            if (value == _date5) return;
            _date5 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 6",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 6")]
    public virtual DateTime? Date6
    {
        get => _date6;
        set
        {
            // Date6 ends the first run of six date slots; Date7 to Date11 come later in the class
            // with the same pattern and metadata.
            if (value == _date6) return;
            _date6 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Money.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 11,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.Money,
                         Label = "Money 1",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Money.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Money 1")]
    public virtual decimal? Money1
    {
        get => _money1;
        set
        {
            // Decimal equality is numeric and ignores trailing zeros. 1.00m over a stored 1.0m
            // returns here, so the stored value keeps its one-digit scale.
            if (value == _money1) return;
            // No rounding to the two-place Scale in the metadata happens on assignment, so 10.005m
            // is stored as given.
            _money1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Money.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 11,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.Money,
                         Label = "Money 2",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Money.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Money 2")]
    public virtual decimal? Money2
    {
        get => _money2;
        set
        {
            // Negative amounts pass through unchecked; -25.50m over 25.50m is a change and is
            // stored with its sign.
            if (value == _money2) return;
            _money2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Money.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 11,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.Money,
                         Label = "Money 3",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Money.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Money 3")]
    public virtual decimal? Money3
    {
        get => _money3;
        set
        {
            // Zero and null differ here: 0m over null is a change. A money slot that was
            // explicitly set to zero can therefore be told apart from one that was never filled.
            if (value == _money3) return;
            _money3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Money.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 11,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.Money,
                         Label = "Money 4",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Money.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Money 4")]
    public virtual decimal? Money4
    {
        get => _money4;
        set
        {
            // The metadata MaxLength of 11 with Scale 2 is not compared against the value's digits
            // anywhere in this class. The decimal type itself holds up to 28 or 29 significant
            // digits.
            if (value == _money4) return;
            _money4 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Money.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 11,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.Money,
                         Label = "Money 5",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Money.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Money 5")]
    public virtual decimal? Money5
    {
        get => _money5;
        set
        {
            // LogicalFieldType.Money sets the five money slots apart from the three Decimal slots,
            // which share decimal? storage but carry LogicalFieldType.None.
            if (value == _money5) return;
            _money5 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Memo.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Memo 1",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Memo.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Memo 1")]
    public virtual string? Memo1
    {
        get => _memo1;
        set
        {
            // Memo text has no DataAnnotations length cap, so validation passes at any length.
            // Equality is still a full ordinal comparison of the text.
            if (value == _memo1) return;
            _memo1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Memo.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Memo 2",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Memo.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Memo 2")]
    public virtual string? Memo2
    {
        get => _memo2;
        set
        {
            // Line breaks are ordinary characters in the comparison, so text that differs only in
            // CRLF versus LF endings compares unequal and is treated as a change.
            if (value == _memo2) return;
            _memo2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Image.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Image 1",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Image.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Image 1")]
    public virtual string? Image1
    {
        get => _image1;
        set
        {
            // The image slot is typed as a string, so whatever textual form the caller supplies is
            // stored verbatim; this setter does no decoding or format check.
            if (value == _image1) return;
            _image1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Image.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Image 2",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Image.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Image 2")]
    public virtual string? Image2
    {
        get => _image2;
        set
        {
            // An equal string, even a distinct instance, returns here without a call to
            // OnPropertyChanged. A move from null to an empty string is a change.
            if (value == _image2) return;
            _image2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Decimal.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 10,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Decimal 1",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Decimal.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Decimal 1")]
    public virtual decimal? Decimal1
    {
        get => _decimal1;
        set
        {
            // Decimal slots carry MaxLength 10 in their metadata, against 11 for the money slots,
            // with the same Scale 2. Neither figure limits what this setter stores.
            if (value == _decimal1) return;
            _decimal1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Decimal.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 10,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Decimal 2",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Decimal.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Decimal 2")]
    public virtual decimal? Decimal2
    {
        get => _decimal2;
        set
        {
            // A value with more fractional digits than the metadata Scale, such as 3.14159m, is
            // stored unrounded. Assigning 3.141590m over it then returns here, because the two are
            // numerically equal.
            if (value == _decimal2) return;
            _decimal2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Decimal.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 10,
                         Scale = 2,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Decimal 3",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Decimal.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Decimal 3")]
    public virtual decimal? Decimal3
    {
        get => _decimal3;
        set
        {
            // The comparison is lifted over decimal?, so null over 0m is a change and 0m over
            // 0.00m is not.
            if (value == _decimal3) return;
            _decimal3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 1",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 1")]
    public virtual int? Integer1
    {
        get => _integer1;
        set
        {
            // Any int is stored, including negatives and values past nine digits such as
            // 1234567890; the MaxLength 9 metadata is not checked here.
            if (value == _integer1) return;
            _integer1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 2",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 2")]
    public virtual int? Integer2
    {
        get => _integer2;
        set
        {
            // Assigning 0 over null is a change and calls OnPropertyChanged, so 0 and an empty
            // slot stay separate.
            if (value == _integer2) return;
            _integer2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 3",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 3")]
    public virtual int? Integer3
    {
        get => _integer3;
        set
        {
            // Arithmetic that callers do on the getter's result lifts to int?, so Integer3 + 1
            // yields null while the slot is null, rather than throwing.
            if (value == _integer3) return;
            _integer3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 4",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 4")]
    public virtual int? Integer4
    {
        get => _integer4;
        set
        {
            // Integer4 is the last integer slot before Text11 to Text15; Integer5 to Integer9
            // follow those text slots and behave identically.
            if (value == _integer4) return;
            _integer4 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 11",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 11")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 11 exceeds maximum length of 250")]
    public virtual string? Text11
    {
        get => _text11;
        set
        {
            // Same ordinal, case-sensitive rule as Text1: 'Yes' over 'yes' proceeds to the
            // assignment, while 'yes' over 'yes' returns.
            if (value == _text11) return;
            _text11 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 12",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 12")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 12 exceeds maximum length of 250")]
    public virtual string? Text12
    {
        get => _text12;
        set
        {
            // A string longer than 250 characters is accepted by this setter and reported by the
            // getter. It is flagged only when validation runs, which yields 'Text 12 exceeds
            // maximum length of 250'.
            if (value == _text12) return;
            _text12 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 13",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 13")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 13 exceeds maximum length of 250")]
    public virtual string? Text13
    {
        // Returns the stored reference; because strings are immutable, callers cannot change the
        // stored text through it.
        get => _text13;
        set
        {
            if (value == _text13) return;
            _text13 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 14",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 14")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 14 exceeds maximum length of 250")]
    public virtual string? Text14
    {
        get => _text14;
        set
        {
            // An empty string over null is a change, and so is null over an empty string. Clearing
            // the slot with '' and clearing it with null therefore leave different stored values.
            if (value == _text14) return;
            _text14 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Text Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 250,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Text 15",
                         Description = "",
                         Hint = "User Defined Text Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Text 15")]
    [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessage = "Text 15 exceeds maximum length of 250")]
    public virtual string? Text15
    {
        get => _text15;
        set
        {
            // Text15 ends the text slots. All fifteen share MaxLength 250 in both their
            // PropertyDescription and DataAnnotations attributes.
            if (value == _text15) return;
            _text15 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 5",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 5")]
    public virtual int? Integer5
    {
        get => _integer5;
        set
        {
            // Equality on int? is exact with no tolerance: 100 over 100 returns, while 101 over
            // 100 proceeds and OnPropertyChanged receives 101.
            if (value == _integer5) return;
            _integer5 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 6",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 6")]
    public virtual int? Integer6
    {
        get => _integer6;
        set
        {
            // Nothing ties this slot to any other. Setting Integer6 leaves the other integer slots
            // untouched and calls OnPropertyChanged once with its own new value.
            if (value == _integer6) return;
            _integer6 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 7",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 7")]
    public virtual int? Integer7
    {
        get => _integer7;
        set
        {
            // int.MinValue and int.MaxValue are both storable; overflow can only arise in a
            // caller's arithmetic, not in this assignment.
            if (value == _integer7) return;
            _integer7 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 8",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 8")]
    public virtual int? Integer8
    {
        get => _integer8;
        set
        {
            // A repeated write of the value already stored ends here, leaving both the field and
            // the notification path untouched.
            if (value == _integer8) return;
            _integer8 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Patient Field of the Type Integer.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 9,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Integer 9",
                         Description = "",
                         Hint = "User Defined Patient Field of the Type Integer.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Integer 9")]
    public virtual int? Integer9
    {
        get => _integer9;
        set
        {
            // Integer9 is the ninth and last integer slot. Like the rest, it has no
            // DataAnnotations attribute, so validation does not reject any value it holds.
            if (value == _integer9) return;
            _integer9 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 7",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 7")]
    public virtual DateTime? Date7
    {
        get => _date7;
        set
        {
            // Same tick comparison as Date1: a value one tick later than the stored one counts as
            // a change.
            if (value == _date7) return;
            _date7 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 8",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 8")]
    public virtual DateTime? Date8
    {
        get => _date8;
        set
        {
            // Only the ticks decide the comparison. A Local value and a Utc value with equal ticks
            // are equal here, even though they name different instants.
            if (value == _date8) return;
            _date8 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 9",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 9")]
    public virtual DateTime? Date9
    {
        get => _date9;
        set
        {
            // The time portion takes part in the comparison. Code that wants date-only behaviour
            // must pass values whose time is already midnight, for example the Date property of a
            // DateTime.
            if (value == _date9) return;
            _date9 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 10",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 10")]
    public virtual DateTime? Date10
    {
        get => _date10;
        set
        {
            // If the same DateTime is read from the getter and written back, the ticks match and
            // the setter returns without calling OnPropertyChanged.
            if (value == _date10) return;
            _date10 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Date Field associated with Patients.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = -1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.DateOnly,
                         Label = "Date 11",
                         Description = "",
                         Hint = "User Defined Date Field associated with Patients.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Date 11")]
    public virtual DateTime? Date11
    {
        get => _date11;
        set
        {
            // Date11 is the last of eleven date slots. All share the DateOnly metadata with
            // MaxLength -1, and none has a DataAnnotations validator.
            if (value == _date11) return;
            _date11 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Boolean Field associated with a Patient.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Check 1",
                         Description = "",
                         Hint = "User Defined Boolean Field associated with a Patient.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Check 1")]
    public virtual bool? Boolean1
    {
        get => _boolean1;
        set
        {
            // Lifted bool? equality makes null == null true and false == null false. The first
            // assignment of true or false to a fresh model therefore reaches OnPropertyChanged.
            if (value == _boolean1) return;
            _boolean1 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Boolean Field associated with a Patient.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Check 2",
                         Description = "",
                         Hint = "User Defined Boolean Field associated with a Patient.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Check 2")]
    public virtual bool? Boolean2
    {
        get => _boolean2;
        set
        {
            // The display label is 'Check 2' while the property is named Boolean2. Code that finds
            // the member by display name and code that uses the property name see different
            // strings.
            if (value == _boolean2) return;
            _boolean2 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Boolean Field associated with a Patient.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Check 3",
                         Description = "",
                         Hint = "User Defined Boolean Field associated with a Patient.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Check 3")]
    public virtual bool? Boolean3
    {
        get => _boolean3;
        set
        {
            // The metadata records MaxLength 1 for this flag. It places no limit on a bool? value,
            // which can hold only null, true or false.
            if (value == _boolean3) return;
            _boolean3 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Boolean Field associated with a Patient.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Check 4",
                         Description = "",
                         Hint = "User Defined Boolean Field associated with a Patient.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Check 4")]
    public virtual bool? Boolean4
    {
        get => _boolean4;
        set
        {
            // Switching true to false and back to true calls OnPropertyChanged twice, once per
            // real change.
            if (value == _boolean4) return;
            _boolean4 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// User Defined Boolean Field associated with a Patient.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 1,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Check 5",
                         Description = "",
                         Hint = "User Defined Boolean Field associated with a Patient.",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Check 5")]
    public virtual bool? Boolean5
    {
        get => _boolean5;
        set
        {
            // Boolean5 closes the user-defined slots. The audit and version properties after it
            // have no summary documentation but follow the same setter pattern.
            if (value == _boolean5) return;
            _boolean5 = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// CreateUser is one of three user-name audit properties capped at 60 characters by
    /// DataAnnotations. Its setter stores longer names without complaint; they are flagged only
    /// when validation runs.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Create User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Create User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string? CreateUser
    {
        get => _createUser;
        set
        {
            if (value == _createUser) return;
            _createUser = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Create Date has no DataAnnotations attribute and carries a metadata MaxLength of 0. The
    /// property stores any DateTime? and compares values by ticks.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Create Date",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get => _createDate;
        set
        {
            if (value == _createDate) return;
            _createDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// UpdateUser shares CreateUser's 60-character cap. A value of exactly 60 characters validates,
    /// and 61 produces 'Update User exceeds maximum length of 60'.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Update User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Update User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string? UpdateUser
    {
        get => _updateUser;
        set
        {
            // Writing the same user name again returns here, so only a different name, including a
            // change of letter case, reaches OnPropertyChanged.
            if (value == _updateUser) return;
            _updateUser = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// UpdateDate is a plain settable property. Nothing here refreshes it when other properties
    /// change, so it moves only when assigned directly.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Update Date",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Update Date")]
    public virtual DateTime? UpdateDate
    {
        get => _updateDate;
        set
        {
            if (value == _updateDate) return;
            _updateDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// DeleteUser and DeleteDate are ordinary nullable properties; setting them does not alter any
    /// other field of this class.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 60,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Delete User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete User")]
    [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string? DeleteUser
    {
        get => _deleteUser;
        set
        {
            if (value == _deleteUser) return;
            _deleteUser = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// DeleteDate compares by ticks like the other dates, so reassigning an identical stamp does
    /// not call OnPropertyChanged.
    /// </summary>
    [PropertyDescription(Required = false,
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Delete Date",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate
    {
        get => _deleteDate;
        set
        {
            if (value == _deleteDate) return;
            _deleteDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <inheritdoc />
    [PropertyDescription(Required= false,
                         MaxLength = 00,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "RowVersion",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [System.ComponentModel.DisplayName("RowVersion")]
    public override string? RowVersion
    {
        // Returns the version string as last assigned; this class does not change it on its own.
        get => _rowVersion;
        set
        {
            // The version is compared as an ordinal string, so two versions that differ only in
            // letter case count as different and proceed to the assignment.
            if (value == _rowVersion) return;
            _rowVersion = value;
            // The override pairs the inherited RowVersion member with this class's own backing
            // field, and keeps the same order of store first, then notify.
            OnPropertyChanged(value);
        }
    }

    /// <inheritdoc />
    public override int? UniqueNumber
    {
        // Reads straight through to PatientAddlDemoId, so the two return the same value. A
        // subclass that overrides PatientAddlDemoId changes what UniqueNumber returns as well.
        get => PatientAddlDemoId;
        // Writes go through the PatientAddlDemoId setter, so the change check and the notification
        // happen there. Setting UniqueNumber to 42 over null stores 42 and calls OnPropertyChanged
        // once with 42, and a second 42 does nothing.
        set => PatientAddlDemoId = value;
    }

    #endregion
}
