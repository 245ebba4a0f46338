/*
 * Holds a nullable medication id and a client notification token, both required, with setters that
 * skip unchanged values before calling OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class SignRequestModelBase : ModelBase
{
   private int? _medicationId;
   private string _clientNotificationToken;

   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Id", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Medication Id")]
   [Required(ErrorMessage = "Medication Id is required")]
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
   /// Required fails while the token is null, empty or whitespace-only, and the id above fails only
   /// while it is null.
   /// </summary>
   [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Client Notification Token", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Client Notification Token")]
   [Required(ErrorMessage = "Client Notification Token is required")]
   public virtual string ClientNotificationToken
   {
      get { return _clientNotificationToken;}
      set
      {
         if (value == _clientNotificationToken)
            return;

         _clientNotificationToken = value;
         OnPropertyChanged(value, "ClientNotificationToken");
      }
   }
}
