/*
 * Holds the six inputs of a request that places a form in an encounter note: the note's id and row
 * version, optional Frm and PatientForm ids, a part id and a placement. Each setter compares the
 * incoming value with its backing field and returns early on a match, so the base class's
 * OnPropertyChanged runs only on a real change. The DataAnnotations attributes let a validator
 * reject the model while EncounterNoteId, EncounterNoteRowVersion or PartId is null, or while
 * either string is empty or whitespace.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class AddFormModelBase : ModelBase
{
   private int? _encounterNoteId;
   private string _encounterNoteRowVersion;
   private int? _frmId;
   private int? _patientFormId;
   private string _partId;
   private AddFormPlacement _placement;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter Note Id")]
   [Required(ErrorMessage = "Encounter Note Id is required")]
   public virtual int? EncounterNoteId
   {
      get { return _encounterNoteId;}
      set
      {
         // For int?, == is true when both sides are null or both hold the same number, so
         // assigning null twice, or 5 twice, calls nothing.
         if (value == _encounterNoteId)
            return;

         _encounterNoteId = value;
         // The property name is passed as a literal string, so renaming the property without
         // editing this literal puts the two out of step.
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
   /// No Required attribute here, so null passes validation; PatientFormId below behaves the same
   /// way.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Frm Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Frm Id")]
   public virtual int? FrmId
   {
      get { return _frmId;}
      set
      {
         if (value == _frmId)
            return;

         _frmId = value;
         OnPropertyChanged(value, "FrmId");
      }
   }
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PatientForm Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("PatientForm Id")]
   public virtual int? PatientFormId
   {
      get { return _patientFormId;}
      set
      {
         if (value == _patientFormId)
            return;

         _patientFormId = value;
         OnPropertyChanged(value, "PatientFormId");
      }
   }
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Part Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Part Id")]
   [Required(ErrorMessage = "Part Id is required")]
   public virtual string PartId
   {
      get { return _partId;}
      set
      {
         if (value == _partId)
            return;

         _partId = value;
         OnPropertyChanged(value, "PartId");
      }
   }
   /// <summary>
   /// Placement is a non-nullable value type, so Required never fails on it: an unset model still
   /// holds the type's default value.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Placement", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Placement")]
   [Required(ErrorMessage = "Placement is required")]
   public virtual AddFormPlacement Placement
   {
      get { return _placement;}
      set
      {
         if (value == _placement)
            return;

         _placement = value;
         OnPropertyChanged(value, "Placement");
      }
   }
}
