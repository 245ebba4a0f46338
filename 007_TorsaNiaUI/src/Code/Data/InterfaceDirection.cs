/*
 * Marks an interface as Inbound or Outbound; Inbound is 0, so it is the default value.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum InterfaceDirection
{
    [Description($"{GlobalResources.Inbound}")]
    Inbound,
    [Description($"{GlobalResources.Outbound}")]
    Outbound
}
