/*
 * One item linked to a problem, with two display-only properties that JSON skips. One is a key
 * joined from the link id and the item id; the other is a readable type name.
 */
using System;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data.Problem
{
  public class ProblemLinkedItemViewModel : ProblemLinkedItemViewModelBase
  {
    /// <summary>
    /// Joins the two ids with an underscore. For example, ItemLinkId 5 and LinkedItemId 12 give
    /// "5_12".
    /// </summary>
    [JsonIgnore]
    public string UniqueId { get { return $"{ItemLinkId}_{LinkedItemId}"; } }
    [JsonIgnore]
    public string FriendlyName
    {
      get
      {
        // Any LinkedItemType not listed here throws, so adding a new type needs a new case.
        switch (LinkedItemType)
        {
          case ProblemLinkedItemType.Encounter: return EncounterModelBase.FriendlyName;
          case ProblemLinkedItemType.Lab: return LabModelBase.FriendlyName;
          case ProblemLinkedItemType.Medication: return MedicationModelBase.FriendlyName;
          case ProblemLinkedItemType.OutsideMedication: return "Outside Medication";
          case ProblemLinkedItemType.Radiology: return RadiologyModelBase.FriendlyName;
          default: throw new Exception("unknown LinkedItemType: " + LinkedItemType.ToString());
        }
      }
    }
  }
}
