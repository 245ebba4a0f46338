/*
 * Gives a lab request's priority as Routine, Future, Stat or ASAP, valued 0 to 3 in order, with
 * Routine the default.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum LabRequestStatus
{
    [Description($"{GlobalResources.Routine}")]
    Routine,
    [Description($"{GlobalResources.Future}")]
    Future,
    [Description($"{GlobalResources.Stat}")]
    Stat,
    [Description($"{GlobalResources.ASAP}")]
    ASAP
}
