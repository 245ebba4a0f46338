/*
 * Builds the list of task types offered in the tasks UI, pairing each TaskType value with its
 * display description, and exposes it sorted by that description. The field initializer fills the
 * list, and the static constructor then replaces it once with an ordered copy, so every read of
 * Data sees the sorted list. Data returns the same shared List instance on each call, so adding or
 * removing items through it changes the list for every later caller.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Tasks;

/// <summary>
/// This class just contains the task types that actually get used in our Tasks product.
/// </summary>
public static class AllowableTaskTypes
{
    /// <summary>
    /// The order written here does not matter because the static constructor re-sorts it. Each
    /// description is the enum value's Description attribute text, or the enum name when there is
    /// no attribute.
    /// </summary>
    static readonly List<EnumData> allowTaskTypes = new()
    {
        new EnumData{Id = TaskType.General, Description = EnumHelper.GetEnumDescription(TaskType.General)},
        new EnumData{Id = TaskType.Lab, Description = EnumHelper.GetEnumDescription(TaskType.Lab)},
        new EnumData{Id = TaskType.LabResult, Description = EnumHelper.GetEnumDescription(TaskType.LabResult)},
        new EnumData{Id = TaskType.Patient, Description = EnumHelper.GetEnumDescription(TaskType.Patient)},
        new EnumData{Id = TaskType.Encounter, Description = EnumHelper.GetEnumDescription(TaskType.Encounter)},
        new EnumData{Id = TaskType.Medication, Description = EnumHelper.GetEnumDescription(TaskType.Medication)},
        new EnumData{Id = TaskType.ReferralInbound, Description = EnumHelper.GetEnumDescription(TaskType.ReferralInbound)},
        new EnumData{Id = TaskType.ReferralOutbound, Description = EnumHelper.GetEnumDescription(TaskType.ReferralOutbound)},
        new EnumData { Id = TaskType.Radiology, Description = EnumHelper.GetEnumDescription(TaskType.Radiology) },
        new EnumData { Id = TaskType.Procedure, Description = EnumHelper.GetEnumDescription(TaskType.Procedure) },
        new EnumData { Id = TaskType.ImageIndexing, Description = EnumHelper.GetEnumDescription(TaskType.ImageIndexing) },
        new EnumData { Id = TaskType.DradaraRenewal, Description = EnumHelper.GetEnumDescription(TaskType.DradaraRenewal) }
    };
    
    static AllowableTaskTypes()
    {
        // Field initializers run before this body, so the list is already filled here; OrderBy is
        // stable, so equal descriptions keep their written order.
        allowTaskTypes = allowTaskTypes.OrderBy(x => x.Description).ToList();
    }

    /// <summary>
    /// Static list of task types that actually get used.
    /// </summary>
    public static List<EnumData> Data => allowTaskTypes;
}
