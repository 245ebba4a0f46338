/*
 * Names the chart event kinds: a link click, clearing a form object, and deleting a phrase.
 */
namespace TorsaNia.UI.Code.Encounter.Charting;

public enum ChartEventType
{
    LinkClicked,
    ClearFormObject,
    DeletePhrase,
}
