/*
 * Holds a nullable medication id and a credential string, both marked required, with change
 * notification that skips unchanged values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class CheckSummaryStandAloneModelBase : ModelBase
{
   private int? _medicationId;
   private string _credential;

   /// <summary>
   /// Required fails here only while the id is null; any number, 0 included, passes.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter Note Id")]
   [Required(ErrorMessage = "Encounter Note Id is required")]
   public virtual int? MedicationId
   {
      get { return _medicationId;}
      set
      {
         if (value == _medicationId)
            return;

         _medicationId = value;
         OnPropertyChanged(value, "MedicationId");
      }
   }
   /// <summary>
   /// As a string with Required, Credential fails validation when it is null, empty or
   /// whitespace-only, since AllowEmptyStrings is left false.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter Note Row Version")]
   [Required(ErrorMessage = "Encounter Note Row Version is required")]
   public virtual string Credential
   {
      get { return _credential;}
      set
      {
         if (value == _credential)
            return;

         _credential = value;
         OnPropertyChanged(value, "Credential");
      }
   }
}
