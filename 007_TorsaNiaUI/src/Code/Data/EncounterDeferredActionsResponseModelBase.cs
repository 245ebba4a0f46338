/*
 * Pairs an encounter model with its list of deferred action models. Both are auto-properties, so
 * unlike the other models here, assigning them does not call OnPropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Forms;

namespace TorsaNia.UI.Code.Data;

public class EncounterDeferredActionsResponseModelBase : ModelBase
{
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Encounter")]
   public virtual EncounterModel Encounter { get; set; }

   /// <summary>
   /// The list starts empty, so reading DeferredCodeActions on a new instance gives an empty list
   /// rather than null.
   /// </summary>
   [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Deferred Actions", Description = "", Hint = "", ParentTable = "")]
   [DisplayName("Deferred Actions")]
   public virtual List<DeferredActionModel> DeferredCodeActions { get; set; } = new();
}
