/*
 * Names where coding happens: in the code finder or while charting.
 */
namespace TorsaNia.UI.Code.Encounter.Coding;

public enum CodingContext
{
    CodeFinder,
    Charting,
}
