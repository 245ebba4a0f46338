namespace TorsaNia.UI.Code.Util;

/// <summary>
/// CSS class strings for icon fonts; "hi" classes are the custom set and "oi" classes are Open
/// Iconic.
/// </summary>
public static class Icons {

    // TO ADD AN ICON
    // First check the Icomoon website and see if the icon you need is present in the Open iconic set and (preferably) the free set that we supress
    // This will save the effort of writing you own icon
    // Add the the icon you're adding to the Selection
    // Expand the relevent set and click the Hamburger next to them
    // THEN....
    // Generate Font - Refresh any pages that use the font
    // Download - Save to the inspinia folder replacing the versions in there
    // Copy the icons.css out of the table in to the Open-Iconic.css file
    // Replace all the /app/fonts/* links in the new Open-Iconc.css with ../fonts/*
    // THEN add the icon to here

    #region Custom

    public const string Addendum = "hi hi-addendum ";
    /// <summary>
    /// Each value holds two classes: the font base class, then the glyph class.
    /// </summary>
    public const string Allergies = "hi hi-allergies";
    public const string Audit = "hi hi-audit";
    public const string Cough = "hi hi-cough";
    public const string Crowd = "hi hi-crowd";
    public const string Diagnosis = "hi hi-diag";
    public const string Disease = "hi hi-disease";
    public const string Expectorate = "hi hi-expectorate";
    public const string Gynecology = "hi hi-gynecology";
    public const string HealthResource = "hi hi-health-rec";
    public const string Hospital = "hi hi-hospital";
    public const string HospitalSymbol = "hi hi-hospital-symbol";
    public const string Immunization = "hi hi-immu";
    public const string Inhaler = "hi hi-inhaler";
    public const string Lab = "hi hi-lab";
    public const string Mail = "hi hi-mail";
    public const string MedBottle = "hi hi-med-bottle";
    public const string MedFill = "hi hi-med-fill";
    public const string Medication = "hi hi-med";
    public const string Minus = "hi hi-minus";
    public const string No = "hi hi-no";
    public const string People = "hi hi-people";
    public const string Pharmacy = "hi hi-pharmacy";
    public const string Procedure = "hi hi-proc";
    public const string Radiology = "hi hi-rad";
    public const string Signoff = "hi hi-signoff";
    public const string Surgery = "hi hi-surgery";
    public const string TB = "hi hi-tb";
    /// <summary>
    /// The trailing space is kept in the string, as with Addendum, Home and Pencil.
    /// </summary>
    public const string Trauma = "hi hi-trauma ";
    public const string VaccineSeries = "hi hi-vaccine-series";
    public const string VirusShield = "hi hi-virus-shield";
    public const string VirusTube = "hi hi-virus-tube";


    #endregion

    #region OpenIconic

    public const string AccountLogout = "oi oi-account-logout";
    public const string ActionUndo = "oi oi-action-undo";
    public const string ArrowBottom = "oi oi-arrow-bottom";
    public const string ArrowTop = "oi oi-arrow-top";
    public const string Ban = "oi oi-ban";
    public const string Bell = "oi oi-bell";
    public const string Calendar = "oi oi-calendar";
    public const string CaretBottom = "oi oi-caret-bottom";
    public const string Check = "oi oi-check";
    public const string ChevronBottom = "oi oi-chevron-bottom";
    public const string ChevronRight = "oi oi-chevron-right";
    /// <summary>
    /// There is no left chevron glyph here, so the right chevron is used with a 180-degree rotate
    /// class.
    /// </summary>
    public const string ChevronLeft = "oi oi-chevron-right rotate-180";
    public const string CircleX = "oi oi-circle-x";
    public const string Clipboard = "oi oi-clipboard";
    public const string Cog = "oi oi-cog";
    public const string Ellipses = "oi oi-ellipses";
    public const string EnvelopeClosed = "oi oi-envelope-closed";
    public const string Flag = "oi oi-flag";
    public const string Folder = "oi oi-folder";
    /// <summary>
    /// Form uses the spreadsheet glyph.
    /// </summary>
    public const string Form = "oi oi-spreadsheet";
    public const string Home = "oi oi-home ";
    public const string Image = "oi oi-image";
    public const string Info = "oi oi-info";
    public const string Link = "oi oi-link-intact";
    public const string List = "oi oi-list";
    public const string Locked = "oi oi-lock-locked";
    public const string LoopCircular = "oi oi-loop-circular";
    public const string MagnifyingGlass = "oi oi-magnifying-glass";
    public const string Pencil = "oi oi-pencil ";
    public const string PeopleOI = "oi oi-people";
    public const string Person = "oi oi-person";
    public const string Plus = "oi oi-plus";
    public const string Phone = "oi oi-phone";
    public const string QuestionMark = "oi oi-question-mark";
    public const string Reload = "oi oi-reload";
    public const string ResizeBoth = "oi oi-resize-both";
    public const string ShareBoxed = "oi oi-share-boxed";
    public const string Task = "oi oi-task";
    public const string Trash = "oi oi-trash";
    public const string Unlocked = "oi oi-lock-unlocked";
    public const string X = "oi oi-x";
    public const string Warning = "oi oi-warning";
    public const string Print = "oi oi-print";
    /// <summary>
    /// ElectronSig uses the pulse glyph.
    /// </summary>
    public const string ElectronSig = "oi oi-pulse";

    #endregion

}
