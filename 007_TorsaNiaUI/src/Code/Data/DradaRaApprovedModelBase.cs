/*
 * Holds the reply data for an approved DradaRa renewal: the renewal id, a refill count, a
 * prior-auth string, a note and an optional supervising provider id. Only the renewal id is
 * required; PriorAuth and Note carry MaxLength limits that a DataAnnotations validator enforces.
 * Every setter skips unchanged values before calling the base class's OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class DradaRaApprovedModelBase : ModelBase
{
   private int? _dradaRaRenewalId;
   /// <summary>
   /// Refills is a non-nullable int with no Required attribute, so an unset model reports 0 refills
   /// rather than a missing value.
   /// </summary>
   private int _refills;
   private string _priorAuth;
   private string _note;
   private int? _supervisingProviderId;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DradaRa Renewal Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("DradaRa Renewal Id")]
   [Required(ErrorMessage = "DradaRa Renewal Id is required")]
   public virtual int? DradaRaRenewalId
   {
      get { return _dradaRaRenewalId;}
      set
      {
         if (value == _dradaRaRenewalId)
            return;

         _dradaRaRenewalId = value;
         OnPropertyChanged(value, "DradaRaRenewalId");
      }
   }
   [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Refills", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Refills")]
   public virtual int Refills
   {
      get { return _refills;}
      set
      {
         if (value == _refills)
            return;

         _refills = value;
         OnPropertyChanged(value, "Refills");
      }
   }
   /// <summary>
   /// MaxLength only checks length when a value is present: null passes, a 35-character string
   /// passes, and a 36-character string fails with the message below.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 35, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prior Auth", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Prior Auth")]
   [MaxLength(35, ErrorMessage = "Prior Auth exceeds maximum length of 35")]
   public virtual string PriorAuth
   {
      get { return _priorAuth;}
      set
      {
         if (value == _priorAuth)
            return;

         _priorAuth = value;
         OnPropertyChanged(value, "PriorAuth");
      }
   }
   /// <summary>
   /// Same rule as PriorAuth with a limit of 70: a 71-character note fails validation, while null
   /// or empty passes.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 70, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Note")]
   [MaxLength(70, ErrorMessage = "Note exceeds maximum length of 70")]
   public virtual string Note
   {
      get { return _note;}
      set
      {
         if (value == _note)
            return;

         _note = value;
         OnPropertyChanged(value, "Note");
      }
   }
   /// <summary>
   /// Nullable and not required, so leaving the supervising provider unset is valid.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Supervising Provider Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Supervising Provider Id")]
   public virtual int? SupervisingProviderId
   {
      get { return _supervisingProviderId;}
      set
      {
         if (value == _supervisingProviderId)
            return;

         _supervisingProviderId = value;
         OnPropertyChanged(value, "SupervisingProviderId");
      }
   }
}
