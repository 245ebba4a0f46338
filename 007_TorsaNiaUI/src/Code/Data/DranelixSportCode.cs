/*
 * Maps each sport to an int code, with its display label in a Description attribute. Values run
 * from 0 to 46 with no gaps, so any int in that range casts to a named member and any int outside
 * it does not.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Codes for the sport played, with the men's and women's programs of a sport as separate
    /// members. Unlike the other two lists this one starts at 0, so default(DranelixSportCode) is
    /// CCM, and an uninitialized field reads as Cross Country (M) rather than as no value.
    /// </summary>
    public enum DranelixSportCode
    {
        [Description("Cross Country (M)")]
        CCM = 0,
        [Description("Cross Country (W)")]
        CCW = 1,
        [Description("Football (M)")]
        FBM = 2,
        [Description("Field Hockey (W)")]
        FHW = 3,
        [Description("Soccer (M)")]
        SOM = 4,
        [Description("Soccer (W)")]
        SOW = 5,
        [Description("Volleyball (W)")]
        VBW = 6,
        [Description("Water Polo (M)")]
        WPM = 7,
        [Description("Basketball (M)")]
        BBM = 8,
        [Description("Basketball (W)")]
        BBW = 9,
        [Description("Bowling (W)")]
        BOW = 10,
        [Description("Fencing (M)")]
        FEM = 11,
        [Description("Fencing (W)")]
        FEW = 12,
        [Description("Gymnastics (M)")]
        GYM = 13,
        [Description("Gymnastics (W)")]
        GYW = 14,
        [Description("Ice Hockey (M)")]
        IHM = 15,
        [Description("Ice Hockey (W)")]
        IHW = 16,
        [Description("Rifle (M)")]
        RIM = 17,
        [Description("Rifle (W)")]
        RIW = 18,
        [Description("Skiing (M)")]
        SKM = 19,
        [Description("Skiing (W)")]
        SKW = 20,
        [Description("Swimming & Diving (M)")]
        SWM = 21,
        [Description("Swimming & Diving (W)")]
        SWW = 22,
        [Description("Wrestling (M)")]
        WRM = 23,
        /// <summary>
        /// Track &amp; Field codes 24 and 25 are distinct values from the indoor and outdoor track
        /// codes 42 to 45 further down.
        /// </summary>
        [Description("Track & Field (M)")]
        TRM = 24,
        [Description("Track & Field (W)")]
        TRW = 25,
        [Description("Baseball (M)")]
        BAM = 26,
        [Description("Beach Volleyball (W)")]
        BVW = 27,
        [Description("Rowing (W)")]
        CRW = 28,
        [Description("Golf (M)")]
        GOM = 29,
        [Description("Golf (W)")]
        GOW = 30,
        [Description("Lacrosse (M)")]
        LAM = 31,
        [Description("Lacrosse (W)")]
        LAW = 32,
        [Description("Softball (W)")]
        SBW = 33,
        [Description("Tennis (M)")]
        TEM = 34,
        [Description("Tennis (W)")]
        TEW = 35,
        [Description("Volleyball (M)")]
        VBM = 36,
        [Description("Water Polo (W)")]
        WPW = 37,
        /// <summary>
        /// Every member whose name ends in M or W has (M) or (W) in its label. CHE, EQ, RO and RI,
        /// from here through 41, have neither, and the list has no Other or Unknown entry.
        /// </summary>
        [Description("Cheer")]
        CHE = 38,
        [Description("Equestrian")]
        EQ = 39,
        [Description("Rodeo")]
        RO = 40,
        /// <summary>
        /// RI, labelled Rifle, is a value of its own alongside RIM at 17 and RIW at 18.
        /// </summary>
        [Description("Rifle")]
        RI = 41,
        [Description("Indoor Track and Field (M)")]
        TIM = 42,
        [Description("Indoor Track and Field (W)")]
        TIW = 43,
        [Description("Outdoor Track and Field (M)")]
        TOM = 44,
        [Description("Outdoor Track and Field (W)")]
        TOW = 45,
        /// <summary>
        /// WRW at 46 is the last value. Giving a new member 47 keeps the run of values unbroken.
        /// </summary>
        [Description("Wrestling (W)")]
        WRW = 46
    }
}
