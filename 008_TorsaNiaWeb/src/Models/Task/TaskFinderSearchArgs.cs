/*
 * Holds the task search criteria posted by the client and converts them into the business-layer
 * search arguments of the same class name. GetArgs copies the filters one to one. InternalValidate
 * limits SearchType to the two supported directions, AssignedBy and AssignedTo.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task;

[TypeScriptCodeGen]
public class TaskFinderSearchArgs : SearchArgsBase
{
  /// <summary>
  /// AssignedTo is the default direction, so a request that omits SearchType still passes
  /// InternalValidate; the id list starts empty rather than null.
  /// </summary>
  public TaskFinderSearchArgs()
  {
    AssigningUserIds = new List<int>();
    SearchType = TaskFinderSearchType.AssignedTo;
  }

  /// <summary>
  /// The fully qualified type name is needed because this class shares its simple name with the
  /// business-layer type. AssigningUserIds is passed as the same list object, not a copy, so later
  /// changes to either list show in both.
  /// </summary>
  public SelveMex.Common.BLL.Task.TaskFinderSearchArgs GetArgs()
  {
    return new SelveMex.Common.BLL.Task.TaskFinderSearchArgs
           {
             Type = Type,
             TaskTagId = TaskTagId,
             Status = Status,
             Criticality = Criticality,
             CreateDateFrom = CreateDateFrom,
             CreateDateTo = CreateDateTo,
             DueDateFrom = DueDateFrom,
             DueDateTo = DueDateTo,
             PatientId = PatientId,
             AssigningUserIds = AssigningUserIds,
             ExcludeProxyTasks = ExcludeProxyTasks,
             SearchType = SearchType,
           };
  }

  /// <summary>
  /// Any SearchType other than AssignedBy or AssignedTo adds an error. The result counts every
  /// error already in ValidationErrors, not just this one, so it is false if any check has recorded
  /// an error.
  /// </summary>
  protected override bool InternalValidate()
  {
    if (SearchType != TaskFinderSearchType.AssignedBy &&
        SearchType != TaskFinderSearchType.AssignedTo)
    {
      ValidationErrors.Add(new BaseValidationError("Invalid Search In Value."));
    }

    return ValidationErrors.Count == 0;
  }

  #region Public Properties

  [PropertyDescription(Label = "Task Type")]
  public TaskType? Type { get; set; }

  [PropertyDescription(Label = "Task Tag Id")]
  public int? TaskTagId { get; set; }

  [PropertyDescription(Label = "Status", Required = true)]
  public TaskSearchStatus? Status { get; set; }

  [PropertyDescription(Label = "Criticality")]
  public TaskCriticality? Criticality { get; set; }

  [PropertyDescription(Label = "Create DAte From")]
  public DateTime? CreateDateFrom { get; set; }

  [PropertyDescription(Label = "Create Date To")]
  public DateTime? CreateDateTo { get; set; }

  [PropertyDescription(Label = "Due Date From")]
  public DateTime? DueDateFrom { get; set; }

  [PropertyDescription(Label = "Due Date To")]
  public DateTime? DueDateTo { get; set; }

  [PropertyDescription(Label = "Patient Id")]
  public int? PatientId { get; set; }

  /// <summary>
  /// Starts as an empty list from the constructor and is handed to GetArgs as is.
  /// </summary>
  [PropertyDescription(Label = "Assigning User Ids")]
  public List<int> AssigningUserIds { get; set; }

  [PropertyDescription(Label = "Exclude Proxy Tasks")]
  public bool ExcludeProxyTasks { get; set; }

  [PropertyDescription(Label = "Search Type", Required = true)]
  public TaskFinderSearchType SearchType { get; set; }

    #endregion

    #region Exposed Hidden Properties

    // From SearchArgsBase
    [PropertyDescription(Label = "Page", Required = true)]
  public new int? Page { get; set; }

  #endregion
}
