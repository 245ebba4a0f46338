/*
 * Holds one pending action: a string guid, an action type and optional code, medication and
 * medication-favorite ids. None of the properties has a Required or MaxLength attribute, so this
 * model passes DataAnnotations validation with any combination of values. Every setter returns
 * early on an unchanged value, so OnPropertyChanged in the base class runs only on real changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class DeferredActionModelBase : ModelBase
{
   private string _guid;
   private DeferredCodeActionType _type;
   private int? _codeId;
   private int? _medId;
   private int? _medicationFavoriteId;

   /// <summary>
   /// Guid is held as a plain string; the == check below is an ordinal string comparison, so values
   /// that differ only in letter case count as a change.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guid", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Guid")]
   public virtual string Guid
   {
      get { return _guid;}
      set
      {
         if (value == _guid)
            return;

         _guid = value;
         OnPropertyChanged(value, "Guid");
      }
   }

   /// <summary>
   /// Type is a non-nullable enum, so it always holds some value; a new model holds the enum's
   /// default until the setter is called.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Type")]
   public virtual DeferredCodeActionType Type
   {
      get { return _type;}
      set
      {
         if (value == _type)
            return;

         _type = value;
         OnPropertyChanged(value, "Type");
      }
   }

   /// <summary>
   /// CodeId, MedId and MedicationFavoriteId are all nullable and optional, so any of them may stay
   /// null.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Code Id")]
   public virtual int? CodeId
   {
      get { return _codeId;}
      set
      {
         if (value == _codeId)
            return;

         _codeId = value;
         OnPropertyChanged(value, "CodeId");
      }
   }

   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Med Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Med Id")]
   public virtual int? MedId
   {
      get { return _medId;}
      set
      {
         if (value == _medId)
            return;

         _medId = value;
         OnPropertyChanged(value, "MedId");
      }
   }

   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Favorite Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Medication Favorite Id")]
   public virtual int? MedicationFavoriteId
   {
      get { return _medicationFavoriteId;}
      set
      {
         if (value == _medicationFavoriteId)
            return;

         _medicationFavoriteId = value;
         OnPropertyChanged(value, "MedicationFavoriteId");
      }
   }
}
