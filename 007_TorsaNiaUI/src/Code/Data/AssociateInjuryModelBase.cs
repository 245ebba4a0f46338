/*
 * Holds an encounter note id, the note's row version and a patient injury id, all marked required.
 * Every setter skips unchanged values, so the base class's OnPropertyChanged runs only on an
 * actual change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class AssociateInjuryModelBase : ModelBase
{
   private int? _encounterNoteId;
   private string _encounterNoteRowVersion;
   private int _patientInjuryId;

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
   /// PatientInjuryId is a plain int, so Required can never fail on it: a model that was never
   /// assigned still validates with 0. Only the nullable EncounterNoteId and the string row version
   /// are really checked.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Patient Injury Id")]
   [Required(ErrorMessage = "Patient Injury Id is required")]
   public virtual int PatientInjuryId
   {
      get { return _patientInjuryId;}
      set
      {
         // Setting 0 on a fresh model matches the default field value and returns here without any
         // notification.
         if (value == _patientInjuryId)
            return;

         _patientInjuryId = value;
         OnPropertyChanged(value, "PatientInjuryId");
      }
   }
}
