/*
 * Names the thirteen lookup categories. Each Description gives display text that differs from the
 * member name only by spacing, as with Image Indexing for ImageIndexing.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Lookup;

/// <summary>
/// Values run 0 to 12 in declared order, so inserting a member shifts every value after it.
/// </summary>
public enum LookupCategory
{
    [Description("General")]
    General,
    
    [Description("Scheduling")]
    Scheduling,
    
    [Description("Image Indexing")]
    ImageIndexing,
    
    [Description("Secure Messaging")]
    SecureMessaging,
    
    [Description("Clinical")]
    Clinical,
    
    [Description("Organization")]
    Organization,
    
    [Description("Financial")]
    Financial,
    
    [Description("Sports Medicine")]
    SportsMedicine,
    
    [Description("Chat")]
    Chat,
    
    [Description("Counseling")]
    Counseling,
    
    [Description("Portal")]
    Portal,
    
    [Description("Accommodations")]
    Accommodations,
    
    [Description("Case Tracking")]
    CaseTracking
}
