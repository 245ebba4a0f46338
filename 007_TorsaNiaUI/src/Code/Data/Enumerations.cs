/*
 * Enums that pair fixed integer codes with display text through DescriptionAttribute, covering
 * concussion answers, resolution time, event order, event type, assessor and body part. Code
 * reading the attribute gets the label, while the numeric value is the stored code. Most enums use
 * 9999 for a missing or unknown answer. Labels prefixed "x " or "z " fall after the other labels
 * when sorted as text.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The default value 0 is the named member "No". Unanswered input therefore reads as "No" unless it
/// is set to 9999.
/// </summary>
public enum DranelixConcussionNoneApply
{
    [Description("No")]
    Zero = 0,

    [Description("Yes")]
    One = 1,

    [Description("z Missing")]
    NineNineNineNine = 9999,
}

/// <summary>
/// Members rise with the length of the resolution window, and Nine covers anything past 28 days.
/// Because 0 means "Did not resolve", an unset value reads as not resolved rather than unknown.
/// </summary>
public enum DranelixConcussionTime
{
	[Description("x Did not resolve")]
	Zero = 0,

	[Description("Resolved within 1 minute")]
	One = 1,

	[Description("Resolved within 15 minutes")]
	Two = 2,

	[Description("Resolved within 1 hour")]
	Three = 3,

	[Description("Resolved within 1 day")]
	Four = 4,

	[Description("Resolved within 3 days")]
	Five = 5,

	[Description("Resolved within 7 days")]
	Six = 6,

	[Description("Resolved within 14 days")]
	Seven = 7,

	[Description("Resolved within 28 days")]
	Eight = 8,

	[Description("Resolved in more than 28 days")]
	Nine = 9,

	[Description("z Unknown")]
	NineNineNineNine = 9999,
}

/// <summary>
/// There is no member for 0. A default-initialised value therefore matches no name, and
/// Enum.GetName returns null for it.
/// </summary>
public enum DranelixEventOrder
{
    [Description("First")]
    One = 1,

    [Description("Second")]
    Two = 2,

    [Description("Third")]
    Three = 3,

    [Description("Fourth")]
    Four = 4,

    [Description("Fifth")]
    Five = 5,

    [Description("Unknown")]
    NineNineNineNine = 9999,
}

/// <summary>
/// Codes are not grouped by level, so varsity and JV entries interleave (2 and 9, 4 and 12).
/// Existing numbers are the stored codes and must not be renumbered when entries are reordered.
/// </summary>
public enum DranelixEventTypeCode
{
    [Description("Competition (Game)")]
    One = 1,

    [Description("Scheduled team practice (varsity)")]
    Two = 2,

    [Description("Captains practice")]
    Three = 3,

    [Description("Scrimmage (varsity)")]
    Four = 4,

    [Description("Strength/conditioning (Organized Team Activity)")]
    Five = 5,

    [Description("Skill Instruction")]
    Six = 6,

    [Description("Competition (JV Game)")]
    Seven = 7,

    [Description("x Other")]
    Eight = 8,

    [Description("Scheduled team practice (JV)")]
    Nine = 9,

	[Description("Walk-through (varsity)")]
	OneZero = 10,

	[Description("Individual Workout")]
	OneOne = 11,

	[Description("Scrimmage (JV)")]
	OneTwo = 12,

	[Description("Walk-through (JV)")]
	OneThree = 13,

	[Description("Exhibition game")]
	OneFour = 14,

	[Description("z Unknown")]
    NineNineNineNine = 9999,
}

public enum DranelixInjuryAssessCode
{
    [Description("AT")]
    One = 1,

    [Description("Physician")]
    Two = 2,

    [Description("Dentist")]
    Three = 3,

    [Description("Nurse")]
    Four = 4,

    [Description("PA")]
    Five = 5,

    [Description("PT")]
    Six = 6,

    [Description("ER")]
    Seven = 7,

    [Description("x Other")]
    Eight = 8,

    [Description("z Unknown")]
    NineNineNineNine = 9999,
}

/// <summary>
/// Unlike the other enums, this one has no 0 member and no 9999 unknown. Values 1–23 are body
/// locations, while 24–35 are body systems or other categories.
/// </summary>
public enum DranelixInjuryBodyPartCode
{
	[Description("Abdomen")]
	One = 1,

	[Description("Ankle")]
	Two = 2,

	[Description("Arm (Upper)")]
	Three = 3,

	[Description("Cervical Spine/Neck")]
	Four = 4,

	[Description("Chest/Ribs")]
	Five = 5,

	[Description("Ear")]
	Six = 6,

	[Description("Elbow")]
	Seven = 7,

	[Description("Eye")]
	Eight = 8,

	[Description("Foot/Toes")]
	Nine = 9,

	[Description("Forearm")]
	OneZero = 10,

	[Description("Hand/Fingers")]
	OneOne = 11,

	[Description("Head/Face")]
	OneTwo = 12,

	[Description("Hip/Groin")]
	OneThree = 13,

	[Description("Knee")]
	OneFour = 14,

	[Description("Lower Leg/Achilles")]
	OneFive = 15,

	[Description("Lumbar Spine/Lower Back")]
	OneSix = 16,

	[Description("Mouth")]
	OneSeven = 17,

	[Description("Nose")]
	OneEight = 18,

	[Description("Sacrum/Pelvis")]
	OneNine = 19,

	[Description("Shoulder/Clavicle")]
	TwoZero = 20,

	[Description("Thigh")]
	TwoOne = 21,

	[Description("Thoracic Spine/Upper Back")]
	TwoTwo = 22,

	[Description("Wrist")]
	TwoThree = 23,

	[Description("Cardiovascular")]
	TwoFour = 24,

	[Description("Dermatology")]
	TwoFive = 25,

	[Description("Endocrine System")]
	TwoSix = 26,

	[Description("Gastrointestinal (GI)")]
	TwoSeven = 27,

	[Description("Genitourinary (GU)")]
	TwoEight = 28,

	[Description("Hematology")]
	TwoNine = 29,

	[Description("Infectious Disease")]
	ThreeZero = 30,

	[Description("Nervous System")]
	ThreeOne = 31,

	[Description("Psychological")]
	ThreeTwo = 32,

	[Description("Respiratory")]
	ThreeThree = 33,

	[Description("Rheumatology")]
	ThreeFour = 34,

	[Description("Environmental")]
	ThreeFive = 35,
}
