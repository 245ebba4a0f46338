/*
 * Holds the encounter note id, the note's row version and a scenario id, each validated as
 * required. Every setter returns early when the value is unchanged, so OnPropertyChanged in the
 * base class runs only when a field really changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class ApplyScenarioModelBase : ModelBase
{
   private int? _encounterNoteId;
   private string _encounterNoteRowVersion;
   private int? _scenarioId;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter Note id")]
   [Required(ErrorMessage = "Encounter Note id is required")]
   public virtual int? EncounterNoteId
   {
      get { return _encounterNoteId;}
      set
      {
         // Comparing with the stored value first keeps repeated assignments of the same id,
         // including null, from reaching OnPropertyChanged.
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
   /// Being int?, ScenarioId can be null; Required then fails with the message given here, so
   /// validation needs a real id before the model is accepted.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scenario Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Scenario Id")]
   [Required(ErrorMessage = "Scenario Id is required")]
   public virtual int? ScenarioId
   {
      get { return _scenarioId;}
      set
      {
         if (value == _scenarioId)
            return;

         _scenarioId = value;
         OnPropertyChanged(value, "ScenarioId");
      }
   }
}
