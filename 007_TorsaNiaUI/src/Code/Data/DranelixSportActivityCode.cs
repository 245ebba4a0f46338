/*
 * Lists activity codes as an int-backed enum. Each member name spells its value digit by digit in
 * words, so OneZero is 10 and OneZeroZero is 100, and a System.ComponentModel Description
 * attribute holds the display label for that code. A cast from an int picks the member, and
 * reading the attribute through reflection on that member's field gives its text. Values run from
 * 1 to 207 with several gaps, then jump to 998 and 999 for Other and Unknown. No member has the
 * value 0.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Because no member is 0, default(DranelixSportActivityCode) and any unset field of this type
    /// hold a value with no name. Enum.IsDefined returns false for it and ToString gives "0", so
    /// code that expects one of the listed activities has to handle 0 on its own.
    /// </summary>
    public enum DranelixSportActivityCode
    {
        /// <summary>
        /// Member order and value order agree, but label order does not. Labels that begin with
        /// digits, like this one for 1, come ahead of every letter-led label in a plain text sort,
        /// giving 10,000 m/6 mile, 12,000 m, 4 (4 + cox), 5,000 m/3mi and 8 (8 + cox) first, in
        /// that character order.
        /// </summary>
        [Description("10,000 m/6 mile")]
        One = 1,
        [Description("12,000 m")]
        Two = 2,
        [Description("4 (4 + cox)")]
        Three = 3,
        [Description("5,000 m/3mi")]
        Four = 4,
        [Description("8 (8 + cox)")]
        Five = 5,
        [Description("Air rifle - standing")]
        Six = 6,
        [Description("Alpine - giant slalom")]
        Seven = 7,
        [Description("Alpine - slalom")]
        Eight = 8,
        /// <summary>
        /// Value 9 has no member, since Eight = 8 is followed by OneZero = 10.
        /// (DranelixSportActivityCode)9 still compiles and runs, but Enum.IsDefined is false for
        /// it, ToString returns "9" instead of a name, and there is no field to carry a Description
        /// for it.
        /// </summary>
        [Description("Ball/puck handling")]
        OneZero = 10,
        [Description("Base coaching")]
        OneOne = 11,
        [Description("Batting")]
        OneTwo = 12,
        [Description("Being blocked")]
        OneThree = 13,
        [Description("Being tackled")]
        OneFour = 14,
        [Description("Blocking")]
        OneFive = 15,
        [Description("Blocking shot")]
        OneSix = 16,
        [Description("Bowling")]
        OneSeven = 17,
        [Description("Carrying equipment")]
        OneEight = 18,
        [Description("Checking")]
        OneNine = 19,
        [Description("Chipping")]
        TwoZero = 20,
        [Description("Conditioning (land)")]
        TwoOne = 21,
        [Description("Conditioning (water)")]
        TwoTwo = 22,
        [Description("Corner kick")]
        TwoThree = 23,
        [Description("Counter attack")]
        TwoFour = 24,
        [Description("Cross country - classic")]
        TwoFive = 25,
        [Description("Cross country - free style")]
        TwoSix = 26,
        [Description("Defending")]
        TwoSeven = 27,
        [Description("Digging")]
        TwoEight = 28,
        /// <summary>
        /// 29 is unused between TwoEight = 28 and ThreeZero = 30. The dive entries 30 to 36 each
        /// name a board or platform height, and 37 covers a dive with none given.
        /// </summary>
        [Description("Dive - 1 m board")]
        ThreeZero = 30,
        [Description("Dive - 1 m platform")]
        ThreeOne = 31,
        [Description("Dive - 3 m board")]
        ThreeTwo = 32,
        [Description("Dive - 3 m platform")]
        ThreeThree = 33,
        [Description("Dive - 5 m platform")]
        ThreeFour = 34,
        [Description("Dive - 7.5 m platform")]
        ThreeFive = 35,
        [Description("Dive - 10 m platform")]
        ThreeSix = 36,
        [Description("Diving - not specified")]
        ThreeSeven = 37,
        [Description("Driving")]
        ThreeEight = 38,
        [Description("Dueling-Epee")]
        ThreeNine = 39,
        [Description("Dueling-Foil")]
        FourZero = 40,
        [Description("Dueling-Sabre")]
        FourOne = 41,
        [Description("Escape")]
        FourTwo = 42,
        [Description("Face off")]
        FourThree = 43,
        [Description("Fall")]
        FourFour = 44,
        [Description("Fielding")]
        FourFive = 45,
        [Description("Fitness - Other")]
        FourSix = 46,
        /// <summary>
        /// 47 has no member; FourSix = 46 is followed directly by FourEight = 48.
        /// </summary>
        [Description("Free Hit/Kick")]
        FourEight = 48,
        [Description("General play")]
        FourNine = 49,
        [Description("Goaltending/keeping")]
        FiveZero = 50,
        /// <summary>
        /// 51 has no member, so FiveZero = 50 goes straight to FiveTwo = 52.
        /// </summary>
        [Description("Heading ball")]
        FiveTwo = 52,
        [Description("Jumping - High jump")]
        FiveThree = 53,
        [Description("Jumping - Long jump")]
        FiveFour = 54,
        [Description("Jumping - Triple jump")]
        FiveFive = 55,
        [Description("Kicking")]
        FiveSix = 56,
        [Description("Chasing/diving for ball")]
        FiveSeven = 57,
        /// <summary>
        /// 58 has no member between FiveSeven = 57 and FiveNine = 59.
        /// </summary>
        [Description("Near fall")]
        FiveNine = 59,
        /// <summary>
        /// 60 has no member either, so Near fall at 59 is followed by Passing at 61.
        /// </summary>
        [Description("Passing")]
        SixOne = 61,
        [Description("Penalty corner")]
        SixTwo = 62,
        [Description("Penalty shot")]
        SixThree = 63,
        [Description("Pitching")]
        SixFour = 64,
        [Description("Pole vaulting")]
        SixFive = 65,
        /// <summary>
        /// 66 is skipped between SixFive = 65 and SixSeven = 67.
        /// </summary>
        [Description("Putting")]
        SixSeven = 67,
        [Description("Rebounding")]
        SixEight = 68,
        [Description("Catching/Receiving Pass")]
        SixNine = 69,
        [Description("Reversal")]
        SevenZero = 70,
        [Description("Riding")]
        SevenOne = 71,
        /// <summary>
        /// 72 is skipped, so SevenOne = 71 is followed by SevenThree = 73.
        /// </summary>
        [Description("Rowing (water)")]
        SevenThree = 73,
        [Description("Rowing (land)")]
        SevenFour = 74,
        [Description("Running")]
        SevenFive = 75,
        [Description("Running - distance (800m to 10,000m)")]
        SevenSix = 76,
        [Description("Running (hurdles)")]
        SevenSeven = 77,
        [Description("Running - sprints (60m to 400m)")]
        SevenEight = 78,
        [Description("Running (relays)")]
        SevenNine = 79,
        [Description("Base Running")]
        EightZero = 80,
        [Description("Screening")]
        EightOne = 81,
        [Description("Serving")]
        EightTwo = 82,
        [Description("Setting")]
        EightThree = 83,
        [Description("Shooting")]
        EightFour = 84,
        [Description("Skiing")]
        EightFive = 85,
        [Description("Skiing - roller (land)")]
        EightSix = 86,
        /// <summary>
        /// The tackled and tackling sides of a slide tackle are separate values, 87 and 88. Being
        /// tackled (14) and Tackling (103) are split the same way elsewhere in the list.
        /// </summary>
        [Description("Slidetackle (being tackled)")]
        EightSeven = 87,
        [Description("Slidetackle (tackler)")]
        EightEight = 88,
        [Description("Sliding")]
        EightNine = 89,
        [Description("Smallbore (kneeling)")]
        NineZero = 90,
        [Description("Smallbore (prone)")]
        NineOne = 91,
        [Description("Smallbore (standing)")]
        NineTwo = 92,
        [Description("Sparring")]
        NineThree = 93,
        [Description("Attacking/Hitting")]
        NineFour = 94,
        [Description("Spotting")]
        NineFive = 95,
        [Description("Steeplechase")]
        NineSix = 96,
        [Description("Swim - backstroke")]
        NineSeven = 97,
        [Description("Swim - breast")]
        NineEight = 98,
        [Description("Swim - butterfly")]
        NineNine = 99,
        /// <summary>
        /// From 100 on, names use three digit words, so OneZeroZero is 100 and OneOneZero is 110.
        /// Reading a name digit by digit gives its value.
        /// </summary>
        [Description("Swim - freestyle")]
        OneZeroZero = 100,
        [Description("Swim - medley")]
        OneZeroOne = 101,
        [Description("Swimming for a neutral ball")]
        OneZeroTwo = 102,
        [Description("Tackling")]
        OneZeroThree = 103,
        [Description("Takedown")]
        OneZeroFour = 104,
        [Description("Technique")]
        OneZeroFive = 105,
        [Description("Throwing")]
        OneZeroSix = 106,
        [Description("Throwing - discus")]
        OneZeroSeven = 107,
        [Description("Throwing - javelin")]
        OneZeroEight = 108,
        [Description("Throwing - shot")]
        OneZeroNine = 109,
        [Description("Throwing - weight")]
        OneOneZero = 110,
        [Description("Throwing - hammer")]
        OneOneOne = 111,
        [Description("Transition (defense)")]
        OneOneTwo = 112,
        [Description("Transition (offense)")]
        OneOneThree = 113,
        [Description("Trampoline")]
        OneOneFour = 114,
        /// <summary>
        /// 115 and 116 have no member, since OneOneFour = 114 is followed by OneOneSeven = 117.
        /// </summary>
        [Description("Volley Shot")]
        OneOneSeven = 117,
        [Description("Weights")]
        OneOneEight = 118,
        /// <summary>
        /// 119 is skipped as well, between OneOneEight = 118 and OneTwoZero = 120.
        /// </summary>
        [Description("Skating")]
        OneTwoZero = 120,
        [Description("Forehand Shot")]
        OneTwoOne = 121,
        [Description("Backhand Shot")]
        OneTwoTwo = 122,
        [Description("Half-Volley Shot")]
        OneTwoThree = 123,
        [Description("Overhead Smash Shot")]
        OneTwoFour = 124,
        [Description("Lob Shot")]
        OneTwoFive = 125,
        [Description("Drop Shot")]
        OneTwoSix = 126,
        /// <summary>
        /// 127 to 161 form one unbroken run of gymnastics entries. Each label starts with the
        /// apparatus followed by " - ", so entries for the same apparatus share a label prefix and
        /// sit next to each other by value.
        /// </summary>
        [Description("Balance beam - Mount")]
        OneTwoSeven = 127,
        [Description("Balance beam - Routine: Flight series")]
        OneTwoEight = 128,
        [Description("Balance beam - Routine: Leap series")]
        OneTwoNine = 129,
        [Description("Balance beam - Routine: Other")]
        OneThreeZero = 130,
        [Description("Balance beam - Dismount")]
        OneThreeOne = 131,
        [Description("Floor exercise - Dance skill")]
        OneThreeTwo = 132,
        [Description("Floor exercise - Strength skill")]
        OneThreeThree = 133,
        [Description("Floor exercise - Tumble/salto")]
        OneThreeFour = 134,
        [Description("Floor exercise - Other")]
        OneThreeFive = 135,
        [Description("Uneven bars - Mount")]
        OneThreeSix = 136,
        [Description("Uneven bars - Routine: Release move")]
        OneThreeSeven = 137,
        [Description("Uneven bars - Routine: Other")]
        OneThreeEight = 138,
        [Description("Uneven bars - Dismount")]
        OneThreeNine = 139,
        [Description("Vault - Mount: Running")]
        OneFourZero = 140,
        [Description("Vault - Mount: Contact with spring board")]
        OneFourOne = 141,
        [Description("Vault - Mount: Contact with table")]
        OneFourTwo = 142,
        [Description("Vault - Dismount")]
        OneFourThree = 143,
        [Description("High bar - Mount")]
        OneFourFour = 144,
        [Description("High bar - Routine: Release Move")]
        OneFourFive = 145,
        [Description("High bar - Routine: Other")]
        OneFourSix = 146,
        [Description("High bar - Dismount")]
        OneFourSeven = 147,
        [Description("Parallel bars - Mount")]
        OneFourEight = 148,
        [Description("Parallel bars - Routine: Release move")]
        OneFourNine = 149,
        [Description("Parallel bars - Routine: Other")]
        OneFiveZero = 150,
        [Description("Parallel bars - Dismount")]
        OneFiveOne = 151,
        [Description("Pommel horse - Mount")]
        OneFiveTwo = 152,
        [Description("Pommel horse - Routine: Moore/Spindle")]
        OneFiveThree = 153,
        [Description("Pommel horse - Routine: Flare")]
        OneFiveFour = 154,
        [Description("Pommel horse - Routine: Other")]
        OneFiveFive = 155,
        [Description("Pommel horse - Dismount")]
        OneFiveSix = 156,
        [Description("Rings - Mount")]
        OneFiveSeven = 157,
        [Description("Rings - Routine: Spinning skill")]
        OneFiveEight = 158,
        [Description("Rings - Routine: Strength skill")]
        OneFiveNine = 159,
        [Description("Rings - Routine: Other")]
        OneSixZero = 160,
        [Description("Rings - Dismount")]
        OneSixOne = 161,
        [Description("Playing offense on the perimeter")]
        OneSixTwo = 162,
        [Description("Playing defense on the perimeter")]
        OneSixThree = 163,
        [Description("Driving on offense")]
        OneSixFour = 164,
        [Description("Playing 2-meter offense")]
        OneSixFive = 165,
        [Description("Playing 2-meter defense")]
        OneSixSix = 166,
        /// <summary>
        /// 167 to 172 are riding and horsemanship entries, and 173 to 183 follow as a run of rodeo
        /// events.
        /// </summary>
        [Description("Equitation on the flat")]
        OneSixSeven = 167,
        [Description("Equitation over fences - Riding")]
        OneSixEight = 168,
        [Description("Equitation over fences - Jumping")]
        OneSixNine = 169,
        [Description("Horsemanship")]
        OneSevenZero = 170,
        [Description("Reining")]
        OneSevenOne = 171,
        [Description("Dressage")]
        OneSevenTwo = 172,
        [Description("Bareback riding")]
        OneSevenThree = 173,
        [Description("Barrel racing")]
        OneSevenFour = 174,
        [Description("Breakaway roping")]
        OneSevenFive = 175,
        [Description("Bucking machine")]
        OneSevenSix = 176,
        [Description("Bull riding")]
        OneSevenSeven = 177,
        [Description("Goat tying")]
        OneSevenEight = 178,
        [Description("Saddle bronc riding")]
        OneSevenNine = 179,
        [Description("Steer wrestling")]
        OneEightZero = 180,
        [Description("Team roping header")]
        OneEightOne = 181,
        [Description("Team roping heeler")]
        OneEightTwo = 182,
        [Description("Tie-down roping")]
        OneEightThree = 183,
        [Description("Partner stunt")]
        OneEightFour = 184,
        /// <summary>
        /// From 184 to 189 the labels cover stunt and tumbling skills. The examples in parentheses
        /// in 185 to 188, commas included, are part of the display text itself.
        /// </summary>
        [Description("Toss (e.g. basket toss, elevator toss, etc.)")]
        OneEightFive = 185,
        [Description("Standing tumbling (e.g., stationary flips, back handsprings, etc.)")]
        OneEightSix = 186,
        [Description("Pyramid (e.g., multiple partner stunts)")]
        OneEightSeven = 187,
        [Description("Moving tumbling (e.g., round-off back handspring, series of flips and/or twists)")]
        OneEightEight = 188,
        [Description("Jump")]
        OneEightNine = 189,
        [Description("Being Checked")]
        OneNineZero = 190,
        [Description("Scramble")]
        OneNineOne = 191,
        [Description("Being screened")]
        OneNineTwo = 192,
        [Description("Entry play")]
        OneNineThree = 193,
        [Description("Posting up")]
        OneNineFour = 194,
        [Description("Driving to the basket")]
        OneNineFive = 195,
        [Description("Defending - perimeter")]
        OneNineSix = 196,
        [Description("Defending - rim")]
        OneNineSeven = 197,
        [Description("Defending - post")]
        OneNineEight = 198,
        /// <summary>
        /// 199 to 202 split throwing by target base and are separate values from the general
        /// Throwing at 106.
        /// </summary>
        [Description("Throwing to 1st base")]
        OneNineNine = 199,
        [Description("Throwing to 2nd base")]
        TwoZeroZero = 200,
        [Description("Throwing to 3rd base")]
        TwoZeroOne = 201,
        [Description("Throwing to Home")]
        TwoZeroTwo = 202,
        [Description("Dunking Basketball")]
        TwoZeroThree = 203,
        [Description("Blocking or being blocked below the waist")]
        TwoZeroFour = 204,
        /// <summary>
        /// Running - Indoors at 205 is its own value, apart from Running at 75 and the running
        /// variants 76 to 79.
        /// </summary>
        [Description("Running - Indoors")]
        TwoZeroFive = 205,
        /// <summary>
        /// Floor exercise - Leap Series sits at 206, outside the 132 to 135 floor exercise run. A
        /// range check on 127 to 161 alone does not include it.
        /// </summary>
        [Description("Floor exercise - Leap Series")]
        TwoZeroSix = 206,
        [Description("Jumping/Leaping/Diving")]
        TwoZeroSeven = 207,
        /// <summary>
        /// After 207 the values jump to 998, so every int from 208 to 997 is undefined for this
        /// enum.
        /// </summary>
        [Description("x Other")]
        NineNineEight = 998,
        /// <summary>
        /// 999 is the highest value. The x and z prefixes on the last two labels place them after
        /// every other label in an alphabetical sort, with Other ahead of Unknown.
        /// </summary>
        [Description("z Unknown")]
        NineNineNine = 999
    }
}
