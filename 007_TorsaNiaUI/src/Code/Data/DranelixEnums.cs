/*
 * Fixed coded lists for injury records: the mechanism of injury at a basic and a specific level,
 * the segment of the event when it happened, the classification tier, whether the injury is new or
 * a recurrence, the side of the body, the outcome, and a yes/no answer. Each member carries its
 * readable text in a System.ComponentModel Description attribute, which code can read through
 * reflection or TypeDescriptor instead of keeping a separate lookup table. The integer values are
 * the codes themselves, so renumbering a member changes what an already stored number decodes to.
 * Descriptions starting with a lowercase x or z mark other, unknown, missing and does-not-apply
 * answers. Every other description starts with an uppercase letter or a digit, so both an ordinal
 * and an alphabetical sort by description put these entries last.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Specific mechanism codes share their hundreds digit with a DranelixInjuryMechBasicCode group: 101
/// and 102 fall under 100, 2xx under 200, 3xx under 300 and 4xx under 400, so 318 / 100 * 100 gives
/// 300, "Contact with playing apparatus". That arithmetic does not hold for 9997, 9998 and 9999,
/// which sit outside any group.
/// </summary>
public enum DranelixInjuryMechSpecificCode
{
    /// <summary>
    /// default(DranelixInjuryMechSpecificCode) is 0, which no member holds, so an unset value has
    /// no name and no description; the lowest defined code is 101.
    /// </summary>
    [Description("Direct (body part injured by direct contact)")] OneZeroOne = 101,
    [Description("Indirect (injury was secondary to personal contact)")] OneZeroTwo = 102,
    /// <summary>
    /// Surface codes run from 201 to 223 with no gaps, and each maps to the playing-surface group,
    /// for example 223 / 100 * 100 = 200.
    /// </summary>
    [Description("Contact with clay court")] TwoZeroOne = 201,
    [Description("Contact with grass court")] TwoZeroTwo = 202,
    [Description("Contact with ground (fairway)")] TwoZeroThree = 203,
    [Description("Contact with ground (rough)")] TwoZeroFour = 204,
    [Description("Contact with high jump/pole vault approach")] TwoZeroFive = 205,
    [Description("Contact with high jump/pole vault landing pit")] TwoZeroSix = 206,
    [Description("Contact with hole")] TwoZeroSeven = 207,
    [Description("Contact with long jump/triple jump approach")] TwoZeroEight = 208,
    [Description("Contact with long jump/triple jump landing pit")] TwoZeroNine = 209,
    [Description("Contact with hard court")] TwoOneZero = 210,
    [Description("Contact with mat/floor")] TwoOneOne = 211,
    [Description("Contact with mat (driving range)")] TwoOneTwo = 212,
    [Description("Contact with mat (dry land)")] TwoOneThree = 213,
    [Description("Contact with pool deck")] TwoOneFour = 214,
    [Description("Contact with porta-pit (dry land)")] TwoOneFive = 215,
    [Description("Contact with ramp")] TwoOneSix = 216,
    [Description("Contact with resi/foam pit")] TwoOneSeven = 217,
    [Description("Contact with sand")] TwoOneEight = 218,
    [Description("Contact with slope")] TwoOneNine = 219,
    [Description("Contact with stop board")] TwoTwoZero = 220,
    [Description("Contact with throw circle")] TwoTwoOne = 221,
    [Description("Contact with track")] TwoTwoTwo = 222,
    [Description("Contact with water")] TwoTwoThree = 223,
    /// <summary>
    /// Apparatus codes run from 301 to 387 and include the "Hit by" codes 368 to 374, which by the
    /// hundreds rule still belong to group 300, for example 373 / 100 * 100 = 300.
    /// </summary>
    [Description("Contact with backboard")] ThreeZeroOne = 301,
    [Description("Contact with bag")] ThreeZeroTwo = 302,
    [Description("Contact with balance beam")] ThreeZeroThree = 303,
    [Description("Contact with ball")] ThreeZeroFour = 304,
    [Description("Contact with ball return")] ThreeZeroFive = 305,
    [Description("Contact with bases")] ThreeZeroSix = 306,
    [Description("Contact with bat")] ThreeZeroSeven = 307,
    [Description("Contact with batting cage, protective nets / cages")] ThreeZeroEight = 308,
    [Description("Contact with blocking sled/dummy")] ThreeZeroNine = 309,
    [Description("Contact with boards")] ThreeOneZero = 310,
    [Description("Contact with boat")] ThreeOneOne = 311,
    [Description("Contact with boot")] ThreeOneTwo = 312,
    [Description("Contact with bottom of pool")] ThreeOneThree = 313,
    [Description("Contact with club")] ThreeOneFour = 314,
    [Description("Contact with cord")] ThreeOneFive = 315,
    [Description("Contact with course obstacles")] ThreeOneSix = 316,
    [Description("Contact with discus")] ThreeOneSeven = 317,
    [Description("Contact with diving board/platform")] ThreeOneEight = 318,
    [Description("Contact with gear (mask, uniform)")] ThreeOneNine = 319,
    [Description("Contact with goal")] ThreeTwoZero = 320,
    [Description("Contact with golf cart")] ThreeTwoOne = 321,
    [Description("Contact with hammer")] ThreeTwoTwo = 322,
    [Description("Contact with high bar")] ThreeTwoThree = 323,
    [Description("Contact with hurdle")] ThreeTwoFour = 324,
    [Description("Contact with javelin")] ThreeTwoFive = 325,
    [Description("Contact with jump/vault bar")] ThreeTwoSix = 326,
    [Description("Contact with jump/vault standard")] ThreeTwoSeven = 327,
    [Description("Contact with lane lines")] ThreeTwoEight = 328,
    [Description("Contact with net")] ThreeTwoNine = 329,
    /// <summary>
    /// No member has the value 330. Casting 330 to this enum gives a value that Enum.IsDefined
    /// reports as undefined and that has no Description to read; numbering resumes at 331.
    /// </summary>
    [Description("Contact with net poles")] ThreeThreeOne = 331,
    [Description("Contact with oar")] ThreeThreeTwo = 332,
    [Description("Contact with outfield wall")] ThreeThreeThree = 333,
    [Description("Contact with parallel bars")] ThreeThreeFour = 334,
    [Description("Contact with pins")] ThreeThreeFive = 335,
    [Description("Contact with pole")] ThreeThreeSix = 336,
    [Description("Contact with pommel horse")] ThreeThreeSeven = 337,
    [Description("Contact with puck")] ThreeThreeEight = 338,
    [Description("Contact with racket")] ThreeThreeNine = 339,
    [Description("Contact with recall rope")] ThreeFourZero = 340,
    [Description("Contact with relay baton")] ThreeFourOne = 341,
    [Description("Contact with rifle")] ThreeFourTwo = 342,
    [Description("Contact with riggers")] ThreeFourThree = 343,
    /// <summary>
    /// 344 is skipped between 343 and 345, so it has no name or description either.
    /// </summary>
    [Description("Contact with rim")] ThreeFourFive = 345,
    [Description("Contact with rings")] ThreeFourSix = 346,
    [Description("Contact with safety belt")] ThreeFourSeven = 347,
    [Description("Contact with seat track")] ThreeFourEight = 348,
    [Description("Contact with shoe (spike)")] ThreeFourNine = 349,
    [Description("Contact with shot")] ThreeFiveZero = 350,
    [Description("Contact with side of pool/timing pad at finish")] ThreeFiveOne = 351,
    [Description("Contact with skate")] ThreeFiveTwo = 352,
    [Description("Contact with ski")] ThreeFiveThree = 353,
    [Description("Contact with spring board")] ThreeFiveFour = 354,
    [Description("Contact with stairs/steps/ladders")] ThreeFiveFive = 355,
    [Description("Contact with standard/pole")] ThreeFiveSix = 356,
    [Description("Contact with start block")] ThreeFiveSeven = 357,
    [Description("Contact with starting block")] ThreeFiveEight = 358,
    [Description("Contact with starting gate")] ThreeFiveNine = 359,
    [Description("Contact with stick")] ThreeSixZero = 360,
    [Description("Contact with strap bar")] ThreeSixOne = 361,
    [Description("Contact with targets")] ThreeSixTwo = 362,
    [Description("Contact with trampoline")] ThreeSixThree = 363,
    [Description("Contact with uneven bars")] ThreeSixFour = 364,
    [Description("Contact with vault")] ThreeSixFive = 365,
    [Description("Contact with weapon (Epee, foil, or sabre)")] ThreeSixSix = 366,
    [Description("Contact with weight")] ThreeSixSeven = 367,
    [Description("Hit by ball (elevated)")] ThreeSixEight = 368,
    [Description("Hit by ball (on the ground)")] ThreeSixNine = 369,
    [Description("Hit by fair batted ball (ground ball)")] ThreeSevenZero = 370,
    [Description("Hit by fair batted ball (line drive)")] ThreeSevenOne = 371,
    [Description("Hit by foul batted ball")] ThreeSevenTwo = 372,
    [Description("Hit by pitch")] ThreeSevenThree = 373,
    [Description("Hit by thrown ball (non-pitch)")] ThreeSevenFour = 374,
    /// <summary>
    /// Enum.GetValues returns members sorted by value, so 375 is listed after the "Hit by" run at
    /// 374 and not beside the related pool codes 351 and 387.
    /// </summary>
    [Description("Contact with side of pool/timing pad during turn")] ThreeSevenFive = 375,
    [Description("Contact with athletes horse")] ThreeSevenSix = 376,
    [Description("Contact with other athletes horse")] ThreeSevenSeven = 377,
    [Description("Contact with pickup mans horse")] ThreeSevenEight = 378,
    [Description("Contact with bucking horse")] ThreeSevenNine = 379,
    [Description("Contact with rough stock (e.g., bull, calf, goat, steer)")] ThreeEightZero = 380,
    [Description("Contact with jump")] ThreeEightOne = 381,
    [Description("Contact with gate/chute")] ThreeEightTwo = 382,
    [Description("Contact with arena fence")] ThreeEightThree = 383,
    [Description("Contact with cone")] ThreeEightFour = 384,
    [Description("Contact with barrel")] ThreeEightFive = 385,
    [Description("Contact with prop (e.g., megaphone, flag)")] ThreeEightSix = 386,
    [Description("Contact with Side of Pool")] ThreeEightSeven = 387,
    [Description("Contact with bar wire/post")] FourZeroOne = 401,
    [Description("Contact with bench/chairs/people")] FourZeroTwo = 402,
    [Description("Contact with cart path")] FourZeroThree = 403,
    [Description("Contact with chalk box")] FourZeroFour = 404,
    [Description("Contact with coach boat")] FourZeroFive = 405,
    [Description("Contact with dock")] FourZeroSix = 406,
    [Description("Contact with dugout")] FourZeroSeven = 407,
    [Description("Contact with fencing")] FourZeroEight = 408,
    [Description("Contact with foul territory fence")] FourZeroNine = 409,
    [Description("Contact with gate on course")] FourOneZero = 410,
    [Description("Contact with goal posts")] FourOneOne = 411,
    [Description("Contact with gutter")] FourOneTwo = 412,
    [Description("Contact with judges table")] FourOneThree = 413,
    [Description("Contact with lane/course markers")] FourOneFour = 414,
    [Description("Contact with lap counters/bell")] FourOneFive = 415,
    [Description("Contact with lift pole")] FourOneSix = 416,
    [Description("Contact with media equipment")] FourOneSeven = 417,
    [Description("Contact with medical/water station")] FourOneEight = 418,
    [Description("Contact with officials area/stand")] FourOneNine = 419,
    [Description("Contact with scoring table")] FourTwoZero = 420,
    [Description("Contact with ski fence")] FourTwoOne = 421,
    [Description("Contact with standard")] FourTwoTwo = 422,
    [Description("Contact with tree/bush")] FourTwoThree = 423,
    [Description("Contact with wall")] FourTwoFour = 424,
    [Description("Contact with water hazard")] FourTwoFive = 425,
    [Description("Contact with yard marker")] FourTwoSix = 426,
    [Description("Contact with swim bench")] FourTwoSeven = 427,
    [Description("Contact with passed ball")] FourTwoEight = 428,
    [Description("Contact with shot ball")] FourTwoNine = 429,
    /// <summary>
    /// The hundreds rule places 430 to 432, whose text names another player's body part, under 400
    /// rather than 100: 431 / 100 * 100 = 400.
    /// </summary>
    [Description("With other players head")] FourThreeZero = 430,
    [Description("With other players shoulder")] FourThreeOne = 431,
    [Description("With other players other body site (e.g. elbow, knee, etc)")] FourThreeTwo = 432,
    /// <summary>
    /// Of the three high codes, only 9997 has no member with the same number in
    /// DranelixInjuryMechBasicCode, so casting 9997 to that enum gives an undefined value.
    /// </summary>
    [Description("No Specific Mechanism")] NineNineNineSeven = 9997,
    [Description("x Other")] NineNineNineEight = 9998,
    [Description("z Unknown")] NineNineNineNine = 9999
}

/// <summary>
/// Basic mechanism groups. The numbers 100 to 400 are the hundreds of the specific codes. 0 and 500
/// to 700 have no specific codes in DranelixInjuryMechSpecificCode.
/// </summary>
public enum DranelixInjuryMechBasicCode
{
    /// <summary>
    /// ZeroZeroZero is 0, so default(DranelixInjuryMechBasicCode) and any uninitialized field of
    /// this type read as "No Apparent Contact" rather than as an unset value.
    /// </summary>
    [Description("No Apparent Contact")] ZeroZeroZero = 0,
    [Description("Contact with another person")] OneZeroZero = 100,
    [Description("Contact with playing surface")] TwoZeroZero = 200,
    [Description("Contact with playing apparatus")] ThreeZeroZero = 300,
    [Description("Contact with out of bounds objects")] FourZeroZero = 400,
    [Description("Overuse / gradual onset (e.g. tendinitis, blisters)")] FiveZeroZero = 500,
    [Description("Infection")] SixZeroZero = 600,
    [Description("Illness")] SevenZeroZero = 700,
    /// <summary>
    /// 9998 and 9999 use the same numbers and descriptions as in DranelixInjuryMechSpecificCode,
    /// which lets "other" and "unknown" keep their numbers between the two lists.
    /// </summary>
    [Description("x Other")] NineNineNineEight = 9998,
    [Description("z Unknown")] NineNineNineNine = 9999
}

/// <summary>
/// Segment codes start at 1, so default(DranelixInjurySegEventCode) is 0, which matches no member
/// and has no description.
/// </summary>
public enum DranelixInjurySegEventCode
{
    [Description("Cool down")] One = 1,
    [Description("Event (competition)")] Two = 2,
    [Description("Event (practice)")] Three = 3,
    [Description("Finals")] Four = 4,
    [Description("First half")] Five = 5,
    [Description("First period")] Six = 6,
    [Description("First quarter")] Seven = 7,
    [Description("Fourth quarter")] Eight = 8,
    [Description("Fourth period")] Nine = 9,
    [Description("Game/set 1")] OneZero = 10,
    [Description("Game/set 2")] OneOne = 11,
    [Description("Game/set 3")] OneTwo = 12,
    [Description("Game/set 4")] OneThree = 13,
    [Description("Game/set 5")] OneFour = 14,
    [Description("Half-time")] OneFive = 15,
    /// <summary>
    /// Codes 16 to 18 cover three innings each. 28 "Inning 7" names a single inning that also falls
    /// inside the range of 18, and 33 covers innings past the ninth.
    /// </summary>
    [Description("Innings 1-3")] OneSix = 16,
    [Description("Innings 4-6")] OneSeven = 17,
    [Description("Innings 7-9")] OneEight = 18,
    /// <summary>
    /// 19 "Overtime" carries no number, while 34 to 36 name the first three overtimes separately.
    /// </summary>
    [Description("Overtime")] OneNine = 19,
    [Description("Preliminaries")] TwoZero = 20,
    [Description("Second half")] TwoOne = 21,
    [Description("Second period")] TwoTwo = 22,
    [Description("Second quarter")] TwoThree = 23,
    [Description("Third period")] TwoFour = 24,
    [Description("Third quarter")] TwoFive = 25,
    [Description("Warm-up")] TwoSix = 26,
    [Description("Groom and tack")] TwoSeven = 27,
    [Description("Inning 7")] TwoEight = 28,
    /// <summary>
    /// Codes 29 to 32 split practice by elapsed time: 29 and 30 are the two halves of the first
    /// hour, 31 is the second hour, and 32 is anything past two hours.
    /// </summary>
    [Description("First 30 minutes of practice")] TwoNine = 29,
    [Description("Second 30 minutes of practice")] ThreeZero = 30,
    [Description("1-2 hours into practice")] ThreeOne = 31,
    [Description("More than 2 hours into practice")] ThreeTwo = 32,
    [Description("Extra Innings")] ThreeThree = 33,
    [Description("1st Overtime")] ThreeFour = 34,
    [Description("2nd Overtime")] ThreeFive = 35,
    [Description("3rd Overtime")] ThreeSix = 36,
    /// <summary>
    /// Codes 37 to 51 map to running miles by subtracting 36. For example, 40 - 36 = 4 gives
    /// "Within 4th mile of running" and 51 - 36 = 15 gives the 15th mile; 52 covers everything
    /// beyond the 15th mile.
    /// </summary>
    [Description("Within 1st mile of running")] ThreeSeven = 37,
    [Description("Within 2nd mile of running")] ThreeEight = 38,
    [Description("Within 3rd mile of running")] ThreeNine = 39,
    [Description("Within 4th mile of running")] FourZero = 40,
    [Description("Within 5th mile of running")] FourOne = 41,
    [Description("Within 6th mile of running")] FourTwo = 42,
    [Description("Within 7th mile of running")] FourThree = 43,
    [Description("Within 8th mile of running")] FourFour = 44,
    [Description("Within 9th mile of running")] FourFive = 45,
    [Description("Within 10th mile of running")] FourSix = 46,
    [Description("Within 11th mile of running")] FourSeven = 47,
    [Description("Within 12th mile of running")] FourEight = 48,
    [Description("Within 13th mile of running")] FourNine = 49,
    [Description("Within 14th mile of running")] FiveZero = 50,
    [Description("Within 15th mile of running")] FiveOne = 51,
    [Description("Greater than 15th mile of running")] FiveTwo = 52,
    /// <summary>
    /// Other and unknown are 98 and 99 here, not 9998 and 9999 as in the mechanism, new-injury,
    /// side, outcome and yes/no lists, so a check against 9999 does not find this enum's unknown
    /// value.
    /// </summary>
    [Description("x Other")] NineEight = 98,
    [Description("z Unknown")] NineNine = 99
}

/// <summary>
/// The three classification tiers are numbered 1 to 3. 0 is not a member, so
/// default(DranelixInjuryGateCode) has no name and no description.
/// </summary>
public enum DranelixInjuryGateCode
{
    [Description("Body Part")] One = 1,
    [Description("System")] Two = 2,
    [Description("Environmental")] Three = 3
}

/// <summary>
/// Zero is "New Injury", so default(DranelixInjuryNewCode) reads as a new injury. Codes 1 and 2
/// separate recurrences by whether the earlier injury was in the current or a previous academic
/// year.
/// </summary>
public enum DranelixInjuryNewCode
{
    [Description("New Injury")] Zero = 0,
    [Description("Recurrence of an injury earlier in the current academic year")] One = 1,
    [Description("Recurrence of an injury from a previous academic year")] Two = 2,
    /// <summary>
    /// Missing and unknown share the single value 9999 in this list.
    /// </summary>
    [Description("z Missing or unknown")] NineNineNineNine = 9999
}

public enum DranelixInjurySideCode
{
    /// <summary>
    /// L is 0, so default(DranelixInjurySideCode) reads as Left rather than as unknown.
    /// </summary>
    [Description("Left")] L = 0,
    [Description("Right")] R = 1,
    [Description("Bilateral")] B = 2,
    /// <summary>
    /// The prefixes differ from the other lists: "z" marks does-not-apply at 3 and "x" marks
    /// unknown at 9999. A sort by description therefore puts Unknown before Does not apply, though
    /// both still come after Left, Right and Bilateral.
    /// </summary>
    [Description("z Does not apply")] D = 3,
    [Description("x Unknown")] U = 9999
}

/// <summary>
/// Codes 4 to 7 are skipped, so the defined values are 1 to 3, 8 to 13, 9998 and 9999.
/// default(DranelixInjuryOutcomeCode) is 0, which is undefined as well.
/// </summary>
public enum DranelixInjuryOutcomeCode
{
    [Description("Did not interfere with activity")] One = 1,
    [Description("Returned to team activity within same session as the injury")] Two = 2,
    [Description("Removed from team activity session (returned within 24 hours)")] Three = 3,
    [Description("Out for remainder of season")] Eight = 8,
    [Description("Death or catastrophic injury")] Nine = 9,
    [Description("Career-ending injury (Medical disqualification)")] OneZero = 10,
    [Description("Career-ending injury (Athletes decision)")] OneOne = 11,
    [Description("Prevented particip for more than 24 hrs but athlete ret. before end of season")] OneTwo = 12,
    [Description("Interfered with 1 or more consecutive sessions")] OneThree = 13,
    /// <summary>
    /// 9998 here means "Complicated/intermittent return to play", not "x Other" as in the mechanism
    /// lists, so 9998 cannot be read as "other" without knowing the enum type.
    /// </summary>
    [Description("Complicated/intermittent return to play")] NineNineNineEight = 9998,
    [Description("x Unknown")] NineNineNineNine = 9999
}

/// <summary>
/// Zero is "No", so default(DranelixInjuryYesNoCode) reads as No rather than as unknown; only 9999
/// records that the answer is not known.
/// </summary>
public enum DranelixInjuryYesNoCode
{
    [Description("No")] Zero = 0,
    [Description("Yes")] One = 1,
    [Description("z Unknown")] NineNineNineNine = 9999
}
