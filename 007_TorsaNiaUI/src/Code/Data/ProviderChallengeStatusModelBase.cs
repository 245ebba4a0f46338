/*
 * Holds a single challenge status value with change notification that runs only when the status
 * actually changes.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class ProviderChallengeStatusModelBase : ModelBase
{
   private ChallengeStatus _status;

   /// <summary>
   /// Status is a non-nullable enum with no validation attributes, so a new model holds the enum's
   /// default value.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Status")]
   public virtual ChallengeStatus Status
   {
      get { return _status;}
      set
      {
         if (value == _status)
            return;

         _status = value;
         OnPropertyChanged(value, "Status");
      }
   }
}
