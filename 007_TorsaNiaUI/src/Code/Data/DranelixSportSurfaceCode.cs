/*
 * Maps fixed surface codes to display labels, numbered explicitly from 1 with gaps at 8, 9 and 17.
 * Codes 18 to 24 are labelled as wet versions of earlier surfaces.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;
public enum DranelixSportSurfaceCode : int
{
    [Description("gym/court floor")] One = 1,
    [Description("natural grass")] Two = 2,
    [Description("Field/Other turf")] Three = 3,
    [Description("other turf")] Four = 4,
    [Description("floor mat")] Five = 5,
    [Description("water")] Six = 6,
    [Description("ice/snow")] Seven = 7,
    [Description("clay")] OneZero = 10,
    [Description("hard court")] OneOne = 11,
    [Description("synthetic")] OneTwo = 12,
    [Description("track")] OneThree = 13,
    [Description("trail")] OneFour = 14,
    [Description("sand")] OneFive = 15,
    [Description("road")] OneSix = 16,
    [Description("Wet natural grass")] OneEight = 18,
    [Description("Wet turf")] OneNine = 19,
    [Description("Wet Floor mat")] TwoZero = 20,
    [Description("Wet hard court")] TwoOne = 21,
    [Description("Wet synthetic")] TwoTwo = 22,
    [Description("Wet track")] TwoThree = 23,
    [Description("Wet road")] TwoFour = 24,
    /// <summary>
    /// The catch-alls sit at 9998 and 9999, far above the rest. Their x and z prefixes sort them
    /// last by label.
    /// </summary>
    [Description("x Other")] NineNineNineEight = 9998,
    [Description("z Unknown")] NineNineNineNine = 9999
}
