/*
 * Holds the result of a signing request: whether the item is signed, whether no signing was
 * needed, and a medication model. The two flags go through change-checked setters, while
 * Medication is an auto-property that never calls OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter.Medications;

namespace TorsaNia.UI.Code.Data;

public class SignResponseModelBase : ModelBase
{
   private bool _isSigned;
   private bool _noSignRequired;

   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Signed", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Is Signed")]
   public virtual bool IsSigned
   {
      get { return _isSigned;}
      set
      {
         // Both flags default to false, so setting false on a new model returns here without any
         // notification.
         if (value == _isSigned)
            return;

         _isSigned = value;
         OnPropertyChanged(value, "IsSigned");
      }
   }
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "No Signing Required", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("No Signing Required")]
   public virtual bool NoSignRequired
   {
      get { return _noSignRequired;}
      set
      {
         if (value == _noSignRequired)
            return;

         _noSignRequired = value;
         OnPropertyChanged(value, "NoSignRequired");
      }
   }
   /// <summary>
   /// As an auto-property, Medication starts null and assigning it raises no change notification.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Medication")]
   public virtual MedicationModel Medication { get; set; }
}
