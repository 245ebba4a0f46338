/*
 * Gives lab interface statuses explicit values 1 to 3; because 0 has no member,
 * default(LabInterfaceStatus) matches no named status.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum LabInterfaceStatus :int
{
    [Description($"{GlobalResources.ToBeRouted}")]
    ToBeRouted = 1,
    [Description($"{GlobalResources.ToBeSent}")]
    ToBeOrdered = 2,
    [Description($"{GlobalResources.Sent}")]
    Sent = 3
}
