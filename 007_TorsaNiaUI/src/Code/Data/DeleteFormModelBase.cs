/*
 * Holds the encounter note id, the note's row version and the part id of the form to delete, all
 * three marked required. Setters return early on unchanged values, so the base class's
 * OnPropertyChanged runs only when a field really changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class DeleteFormModelBase : ModelBase
{
   private int? _encounterNoteId;
   private string _encounterNoteRowVersion;
   private string _formPartId;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter Note Id")]
   [Required(ErrorMessage = "Encounter Note Id is required")]
   public virtual int? EncounterNoteId
   {
      get { return _encounterNoteId;}
      set
      {
         if (value == _encounterNoteId)
            return;

         _encounterNoteId = value;
         OnPropertyChanged(value, "EncounterNoteId");
      }
   }
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Row Version")]
   [Required(ErrorMessage = "Row Version is required")]
   public virtual string EncounterNoteRowVersion
   {
      get { return _encounterNoteRowVersion;}
      set
      {
         if (value == _encounterNoteRowVersion)
            return;

         _encounterNoteRowVersion = value;
         OnPropertyChanged(value, "EncounterNoteRowVersion");
      }
   }

   /// <summary>
   /// A null, empty or whitespace-only FormPartId fails Required, so a delete cannot pass
   /// validation without naming a part.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Form Part Id", Description = "The part id of the form in the chart note.", Hint = "", ParentTable = "")]
   [DisplayName("Form Part Id")]
   [Required(ErrorMessage = "Form Part Id is required")]
   public virtual string FormPartId
   {
      get { return _formPartId;}
      set
      {
         // String == compares contents, so assigning an equal but separate string instance is
         // treated as no change.
         if (value == _formPartId)
            return;

         _formPartId = value;
         OnPropertyChanged(value, "FormPartId");
      }
   }
}
