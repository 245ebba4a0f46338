/*
 * Holds the encounter page's splitter layout state as one settable property.
 */
using Blazored.LocalStorage;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Pages.Patient.Encounter;

public class EncounterSettings
{
    public SplitterState SplitterState { get; set; }
}
