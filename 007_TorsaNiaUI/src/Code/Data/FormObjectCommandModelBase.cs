/*
 * Holds one command against a form object inside an encounter note: the note id, the note's row
 * version, the object id, a command type and an optional edit value. Four of the five values are
 * marked required, but CommandType is a value type, so Required only does real work on the note id
 * and the two strings. Each setter returns early on an unchanged value, so the base class's
 * OnPropertyChanged runs only on real changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class FormObjectCommandModelBase : ModelBase
{
   private int? _encounterNoteId;
   private string _encounterNoteRowVersion;
   private string _formObjectId;
   private FormObjectCommandType _commandType;
   private string _editValue;

   /// <summary>
   /// Required fails here only while the nullable id is null; a new model therefore fails
   /// validation until the id is set.
   /// </summary>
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
   /// A null, empty or whitespace-only FormObjectId fails Required, so the command always has to
   /// name its target object to pass validation.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "FormObjectId", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("FormObjectId")]
   [Required(ErrorMessage = "FormObjectId is required")]
   public virtual string FormObjectId
   {
      get { return _formObjectId;}
      set
      {
         if (value == _formObjectId)
            return;

         _formObjectId = value;
         OnPropertyChanged(value, "FormObjectId");
      }
   }
   /// <summary>
   /// CommandType is a non-nullable enum, so Required never rejects it; a model whose command was
   /// never set still validates with the enum's default value.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "CommandType", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("CommandType")]
   [Required(ErrorMessage = "CommandType is required")]
   public virtual FormObjectCommandType CommandType
   {
      get { return _commandType;}
      set
      {
         if (value == _commandType)
            return;

         _commandType = value;
         OnPropertyChanged(value, "CommandType");
      }
   }

   /// <summary>
   /// EditValue has no attributes, so null or empty passes validation whatever the command type is.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Edit Value", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Edit Value")]
   public virtual string EditValue
   {
      get { return _editValue;}
      set
      {
         // Assigning the same text again does nothing, so no change notification fires for
         // repeated identical edits.
         if (value == _editValue)
            return;

         _editValue = value;
         OnPropertyChanged(value, "EditValue");
      }
   }
}
