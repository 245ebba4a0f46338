/*
 * Chooses which interface code to display (None, Lab or Radiology), with explicit values; None at
 * 0 is the default.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum InterfaceCodeDisplay : int
{
    [Description($"{GlobalResources.None}")]
    None = 0,
    [Description($"{GlobalResources.Lab}")]
    Lab = 1,
    [Description($"{GlobalResources.Radiology}")]
    Radiology = 2
}
