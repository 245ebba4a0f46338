/*
 * Classifies injury notes as Coach, Strength or Other, each labelled through a Description from
 * shared resource constants.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

public enum InjuryNoteType
{
    [Description($"{GlobalResources.Coach}")]
    Coach,
    [Description($"{GlobalResources.Strength}")]
    Strength,
    [Description($"{GlobalResources.Other}")]
    Other
}
