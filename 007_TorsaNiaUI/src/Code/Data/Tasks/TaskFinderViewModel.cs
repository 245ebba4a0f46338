/*
 * Task finder row that renders its enums as description text and decides completion.
 */
using System.ComponentModel;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskFinderViewModel : TaskFinderViewModelBase
{
    [DisplayName("Task Type")]
    public string? TaskTypeText => TaskType.GetEnumDescription();

    [DisplayName("Criticality")]
    public string? CriticalityText => Criticality.GetEnumDescription();

    [DisplayName("Status")]
    public string? StatusText => Status.GetEnumDescription();

    /// <summary>
    /// With a sign-off type, completion means a sign-off date exists, whatever Status says; without
    /// one, Status must be Complete.
    /// </summary>
    public bool IsTaskComplete => SignOffType.HasValue ? SignOffDate.HasValue : Status == TaskStatus.Complete;
}
