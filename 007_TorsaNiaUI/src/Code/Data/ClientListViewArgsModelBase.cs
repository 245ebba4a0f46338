/*
 * Holds the nullable filter values for a client list request, each kept in a private backing field
 * behind a virtual property. Every setter compares the incoming value with its field, stores it,
 * then calls the inherited OnPropertyChanged. The attributes carry label metadata for the UI and
 * DataAnnotations rules for validation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data
{
  /// <summary>
  /// Filter arguments for listing clients. Only DravivelUserId is required; every other filter may
  /// be left null. Setters notify only when the value changes.
  /// </summary>
  public class ClientListViewArgsModelBase : ModelBase
  {        
    #region Declarations

    /// <summary>
    /// Nullable types let an unset filter stay distinct from a real value such as 0 or false.
    /// </summary>
    private int? _dravivelUserId;
    private int? _appointmentSeriesId;
    private int? _clientStatusId;
    private bool? _active;
    private int? _alertTagId;
    private string _alertText;
    #endregion

    #region Properties

    /// <summary>
    /// The DataAnnotations Required attribute fails validation when the value is null, but the
    /// setter still accepts null; the check only runs when something validates the object.
    /// </summary>
    [PropertyDescription(Required = true, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Dravivel User",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Dravivel User")]
    [Required(ErrorMessage="Dravivel User is required")]
    public virtual int? DravivelUserId 
    {
       get { return _dravivelUserId;} 
       
       set 
       {
           // Lifted nullable comparison: assigning 5 over a stored 5 is equal and raises nothing,
           // while assigning null over 5, or 5 over null, is unequal and notifies.
           if (value != _dravivelUserId) 
           {
               _dravivelUserId = value;
               // The field is assigned before the notification, so a listener that reads the
               // property back sees the new value.
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Appointment Series Id",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Appointment Series Id")]
    public virtual int? AppointmentSeriesId 
    {
       get { return _appointmentSeriesId;} 
       
       set 
       {
           if (value != _appointmentSeriesId) 
           {
               _appointmentSeriesId = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Client Status Id",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Client Status Id")]
    public virtual int? ClientStatusId 
    {
       get { return _clientStatusId;} 
       
       set 
       {
           if (value != _clientStatusId) 
           {
               _clientStatusId = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// None of the optional filters carry a Required attribute, so validation accepts null for each
    /// of them.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Active",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Active")]
    public virtual bool? Active 
    {
       get { return _active;} 
       
       set 
       {
           // A bool? has three states, and each one differs from the others here: changing false
           // to null notifies, just as changing false to true does.
           if (value != _active) 
           {
               _active = value;
               OnPropertyChanged(value);
           }
       }
    }

    [PropertyDescription(Required = false, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Alert Tag Id",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Alert Tag Id")]
    public virtual int? AlertTagId 
    {
       get { return _alertTagId;} 
       
       set 
       {
           if (value != _alertTagId) 
           {
               _alertTagId = value;
               OnPropertyChanged(value);
           }
       }
    }

    /// <summary>
    /// AlertText has no MaxLength attribute, so validation places no limit on its length.
    /// </summary>
    [PropertyDescription(Required = false, 
                         MaxLength = 0,
                         Scale = 0,
                         LogicalFieldType = LogicalFieldType.None,
                         Label = "Alert Text",
                         Description = "",
                         Hint = "",
                         ParentTable = "")]
    [DisplayName("Alert Text")]
    public virtual string AlertText 
    {
       get { return _alertText;} 
       
       set 
       {
           // The string != operator compares contents, not references. A different instance
           // holding the same text raises nothing, but switching between null and an empty string
           // does notify.
           if (value != _alertText) 
           {
               _alertText = value;
               OnPropertyChanged(value);
           }
       }
    }

    #endregion

  }
}
