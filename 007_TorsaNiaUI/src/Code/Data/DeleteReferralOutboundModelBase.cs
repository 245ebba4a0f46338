/*
 * Carries the inputs for deleting an outbound referral: the referral ID, a bool? named
 * UpdateEncounterNote, and an optional encounter note ID and row version. Every setter returns
 * early when the new value equals the stored one, and otherwise stores it and calls
 * OnPropertyChanged with it. Only ReferralOutboundId and UpdateEncounterNote are marked Required,
 * so these two are the only ones that fail DataAnnotations validation when null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class DeleteReferralOutboundModelBase : ModelBase
{
    private int? _encounterNoteId;
    
    /// <summary>
    /// Both encounter note properties lack a Required attribute, so leaving them null still
    /// validates.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Encounter Note Id")]
    public virtual int? EncounterNoteId
    {
        get 
        { 
            return _encounterNoteId;
        }
        set
        {
            if (value == _encounterNoteId)
            {
                return;
            }
            
            _encounterNoteId = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The row version is kept as a string, and string == compares contents ordinally, so assigning
    /// an equal string from another instance does not trigger OnPropertyChanged.
    /// </summary>
    private string? _encounterNoteRowVersion;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Row Version")]
    public virtual string? EncounterNoteRowVersion
    {
        get 
        { 
            return _encounterNoteRowVersion;
        }
        set
        {
            if (value == _encounterNoteRowVersion)
            {
                return;
            }
            
            _encounterNoteRowVersion = value;
            OnPropertyChanged(value);
        }
    }

    private int? _referralOutboundId;
    
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Outbound Id", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Referral Outbound Id")]
    [Required(ErrorMessage = "Referral Outbound Id is required")]
    public virtual int? ReferralOutboundId
    {
        get 
        { 
            return _referralOutboundId;
        }
        set
        {
            if (value == _referralOutboundId)
            {
                return;
            }
            
            _referralOutboundId = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Required rejects only null here, so false is a valid value; a caller must set true or false
    /// explicitly before validation passes.
    /// </summary>
    private bool? _updateEncounterNote;
    
    [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update Encounter Note")]
    [Required(ErrorMessage = "Update Encounter Note is required")]
    public virtual bool? UpdateEncounterNote
    {
        get 
        { 
            return _updateEncounterNote;
        }
        set
        {
            if (value == _updateEncounterNote)
            {
                return;
            }
            
            _updateEncounterNote = value;
            OnPropertyChanged(value);
        }
    }
}
