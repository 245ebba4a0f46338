/*
 * Lists where an event took place as an int-backed enum. Member names spell their values digit by
 * digit in words, and Description attributes hold the display labels. Values run from 1 to 82
 * without gaps, then jump to 98 and 99 for Other and Unknown.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// No member has value 0, so default(DranelixSportLocationCode) is undefined. Enum.IsDefined is
    /// false for it and ToString returns "0", which is neither Other nor Unknown.
    /// </summary>
    public enum DranelixSportLocationCode
    {
        [Description("Apparatus")]
        One = 1,
        [Description("Back court")]
        Two = 2,
        [Description("Behind goal (defense)")]
        Three = 3,
        [Description("Behind goal (offense)")]
        Four = 4,
        [Description("Bench/Sideline")]
        Five = 5,
        [Description("Clubhouse")]
        Six = 6,
        [Description("Corner")]
        Seven = 7,
        [Description("Course")]
        Eight = 8,
        [Description("Driving range")]
        Nine = 9,
        /// <summary>
        /// Two-digit values use two digit words, so OneZero is 10, not a second name for 1. The
        /// pattern holds up to EightTwo = 82.
        /// </summary>
        [Description("First base")]
        OneZero = 10,
        [Description("Front court")]
        OneOne = 11,
        [Description("Gym")]
        OneTwo = 12,
        [Description("Home plate")]
        OneThree = 13,
        [Description("Indoor multiuse facility")]
        OneFour = 14,
        [Description("Infield")]
        OneFive = 15,
        [Description("Lane")]
        OneSix = 16,
        [Description("Midfield/court (defense)")]
        OneSeven = 17,
        [Description("Midfield/court (offense)")]
        OneEight = 18,
        [Description("Out of bounds")]
        OneNine = 19,
        [Description("Outfield")]
        TwoZero = 20,
        [Description("Pitchers mound")]
        TwoOne = 21,
        [Description("Putting green")]
        TwoTwo = 22,
        /// <summary>
        /// Where an area is split by side, as with 23 and 24 here or 69 and 70 and 73 and 74 below,
        /// offense and defense are separate values that differ only in the parenthesized word of
        /// the label.
        /// </summary>
        [Description("Red Zone (offense)")]
        TwoThree = 23,
        [Description("Red Zone (defense)")]
        TwoFour = 24,
        [Description("Road/trail")]
        TwoFive = 25,
        [Description("Second base")]
        TwoSix = 26,
        [Description("Tennis court")]
        TwoSeven = 27,
        [Description("Third base")]
        TwoEight = 28,
        [Description("Track (Indoor)")]
        TwoNine = 29,
        [Description("Track (Outdoor)")]
        ThreeZero = 30,
        [Description("Water (pool)")]
        ThreeOne = 31,
        [Description("Water (river)")]
        ThreeTwo = 32,
        [Description("Water (lake)")]
        ThreeThree = 33,
        [Description("Weight/Fitness Facility")]
        ThreeFour = 34,
        [Description("Within circle")]
        ThreeFive = 35,
        [Description("Outdoor Practice Field")]
        ThreeSix = 36,
        [Description("Indoor arena")]
        ThreeSeven = 37,
        [Description("Outdoor arena")]
        ThreeEight = 38,
        [Description("Horse trailer")]
        ThreeNine = 39,
        [Description("End Zone")]
        FourZero = 40,
        [Description("Barn")]
        FourOne = 41,
        /// <summary>
        /// 42 and 43 split positions by distance from a center line, within 2 feet or between that
        /// and a 3 m line, as their labels state.
        /// </summary>
        [Description("Within 2 feet of center line")]
        FourTwo = 42,
        [Description("Forward (Between 2 ft of center line and 3 m line)")]
        FourThree = 43,
        [Description("Offensive Zone")]
        FourFour = 44,
        [Description("Defensive Zone")]
        FourFive = 45,
        [Description("Between the Blue Lines (around center ice)")]
        FourSix = 46,
        [Description("Baseline")]
        FourSeven = 47,
        [Description("Restricted area")]
        FourEight = 48,
        [Description("Low Post")]
        FourNine = 49,
        [Description("In the paint")]
        FiveZero= 50,
        [Description("Short corner")]
        FiveOne = 51,
        [Description("High post")]
        FiveTwo = 52,
        [Description("Elbow")]
        FiveThree = 53,
        [Description("Wing")]
        FiveFour = 54,
        [Description("Point")]
        FiveFive = 55,
        [Description("Top of the key")]
        FiveSix = 56,
        [Description("Goal crease")]
        FiveSeven = 57,
        [Description("Goal mouth")]
        FiveEight = 58,
        [Description("Endline")]
        FiveNine = 59,
        [Description("Offensive half")]
        SixZero = 60,
        [Description("Defensive half")]
        SixOne = 61,
        [Description("Substitution box")]
        SixTwo= 62,
        [Description("Crease")]
        SixThree = 63,
        [Description("Fan")]
        SixFour = 64,
        [Description("Arc")]
        SixFive = 65,
        [Description("Draw Circle")]
        SixSix = 66,
        [Description("Attack area")]
        SixSeven = 67,
        [Description("Defensive area")]
        SixEight = 68,
        [Description("16 yard Circle (Offense)")]
        SixNine = 69,
        [Description("16 yard Circle (Defense)")]
        SevenZero = 70,
        [Description("Dugout")]
        SevenOne = 71,
        [Description("On-Deck Circle")]
        SevenTwo = 72,
        [Description("Inside the 18 yard box (Offense)")]
        SevenThree = 73,
        [Description("Inside the 18 yard box (Defense)")]
        SevenFour = 74,
        [Description("Diving Board")]
        SevenFive = 75,
        [Description("In front of Service Line")]
        SevenSix = 76,
        [Description("Behind Service Line")]
        SevenSeven = 77,
        [Description("Behind 3pt line in offensive zone")]
        SevenEight = 78,
        [Description("Behind the offensive line (in the pocket)")]
        SevenNine = 79,
        [Description("Boards")]
        EightZero = 80,
        [Description("Goal")]
        EightOne = 81,
        [Description("Service Zone")]
        EightTwo = 82,
        /// <summary>
        /// Values 83 to 97 are unused, so after EightTwo = 82 the next defined value is 98. A cast
        /// from any of them gives a value with no name and no label.
        /// </summary>
        [Description("x Other")]
        NineEight = 98,
        /// <summary>
        /// 99 is the highest value. The x and z prefixes put Other and Unknown after every other
        /// label in an alphabetical sort, with Other first.
        /// </summary>
        [Description("z Unknown")]
        NineNine = 99
    }
}
