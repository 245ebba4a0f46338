/*
 * Maps integer injury and illness codes to display labels, with each label held in a
 * DescriptionAttribute from the System.ComponentModel namespace imported here. Nothing here reads
 * those attributes, so a caller gets a label by reflection on the member's field. ToString and
 * Enum.GetName return the digit-spelled member name, such as "OneFourSeven" for 147, not the text.
 * Members are declared in strictly ascending value order and no two share a value, so
 * Enum.GetValues yields them in the order written. Low values run in body-region blocks, while
 * values from 686 up mix regions and illnesses.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Each member's numeric value is the injury or illness code itself, so a value must never be
    /// renumbered or reused once records hold it. The member name spells that value digit by digit:
    /// 147 becomes OneFourSeven and 1000 becomes OneZeroZeroZero. No member has the value 0, so
    /// default(DranelixInjuryCode) and an unset field both hold 0, which matches no entry here. The
    /// values have gaps, such as 14 and 21 to 23, so code that reaches a member by adding to a
    /// number, or casts an int without checking Enum.IsDefined, can produce a value with no label.
    /// The labels are not unique either, so looking up a code by its Description text can match
    /// more than one member.
    /// </summary>
    public enum DranelixInjuryCode
    {
        /// <summary>
        /// Declared values run from 1 here to 1090 at the last member, and any int outside that
        /// span has no member. Enum.TryParse on a digit string such as "14" still returns true and
        /// hands back the undefined value 14. Parsed input therefore needs an Enum.IsDefined check
        /// before a label is looked up. Enum.Parse accepts a member name such as "One" or a digit
        /// string, but a label such as "Scalp Laceration" is not a name and makes it throw.
        /// </summary>
        [Description("Scalp Laceration")]
        One = 1,
        [Description("Scalp Abrasion")]
        Two = 2,
        [Description("Facial Contusion")]
        Three = 3,
        [Description("Facial Abrasion")]
        Four = 4,
        /// <summary>
        /// Sorting members by name does not follow their values. Compared as text, "Five" (5) comes
        /// before "Four" (4), and every "Eight..." name comes before "One" (1). Lists that must
        /// appear in code order have to sort by the numeric value, or walk Enum.GetValues, which
        /// already follows value order here.
        /// </summary>
        [Description("Corneal Abrasion")]
        Five = 5,
        [Description("Detached Retina")]
        Six = 6,
        [Description("Ear Infection (Otitis Media)")]
        Seven = 7,
        [Description("Otitis Externa (Swimmers Ear)")]
        Eight = 8,
        [Description("Auricular Hematoma (Cauliflower Ear)")]
        Nine = 9,
        /// <summary>
        /// A slash in a label joins two conditions under one code, as here and in
        /// "Sacrum/Coccyx/Acetabular Fracture" (260). The same character also joins regions, as in
        /// "Hand/Finger Contusion" (219). Splitting labels on '/' would turn one code into several
        /// entries that share a single value.
        /// </summary>
        [Description("Tinnitus/Barotrauma")]
        OneZero = 10,
        [Description("Nasal Fracture")]
        OneOne = 11,
        [Description("Nasal Contusion")]
        OneTwo = 12,
        [Description("Epistaxis")]
        OneThree = 13,
        [Description("Tooth Fracture/Avulsion")]
        OneFive = 15,
        [Description("Tongue Laceration")]
        OneSix = 16,
        /// <summary>
        /// The "z " prefix makes catch-all labels sort after every other label here when they are
        /// ordered as text, because every other label begins with an upper-case letter. This head
        /// catch-all does not gather all head entries: Facial Laceration is 686, Skull Fracture
        /// 868, Orbital Fracture 872 and Head Contusion (Not Face) 980. A value-range test of 1 to
        /// 17 therefore misses them.
        /// </summary>
        [Description("z Other Injury to Head")]
        OneSeven = 17,
        [Description("Cervical Strain/Whiplash")]
        OneEight = 18,
        [Description("Torticolis")]
        OneNine = 19,
        [Description("Trapezius Tear - Partial or Complete")]
        TwoZero = 20,
        [Description("Brachial Plexus Injury (Stinger)")]
        TwoFour = 24,
        [Description("Cervical Spine Fracture")]
        TwoFive = 25,
        [Description("Cervical Facet Syndrome")]
        TwoSix = 26,
        [Description("Cervical Spinal Stenosis")]
        TwoSeven = 27,
        /// <summary>
        /// Neither 28 nor 29 has a member, so 27 is followed directly by 30. Code that needs every
        /// entry should walk Enum.GetValues, which returns only declared members, rather than
        /// counting upward from 1 and casting.
        /// </summary>
        [Description("Thoracic Outlet Injury")]
        ThreeZero = 30,
        [Description("z Other Neck Injury")]
        ThreeOne = 31,
        [Description("Deltoid Tear - Partial or Complete")]
        ThreeTwo = 32,
        [Description("Rotator Cuff Tear - Partial or Complete")]
        ThreeThree = 33,
        [Description("Rotator Cuff Tendinitis")]
        ThreeFive = 35,
        /// <summary>
        /// "Biceps Tendinitis" appears twice, here at 42 among the shoulder labels and again at 115
        /// among the elbow labels. Building a label-to-code map with Dictionary.Add or ToDictionary
        /// throws ArgumentException on the second one. A substring search on "Biceps" returns 42,
        /// 43, 100, 102, 115 and 1074, which span two regions.
        /// </summary>
        [Description("Biceps Tendinitis")]
        FourTwo = 42,
        [Description("Biceps Tear - Partial or Complete")]
        FourThree = 43,
        [Description("Pectoralis Tear - Partial or Complete")]
        FourFour = 44,
        [Description("Rhomboid Tear - Partial or Complete")]
        FourSix = 46,
        [Description("Shoulder Neuroma")]
        FourEight = 48,
        [Description("Axillary Nerve Injury")]
        FourNine = 49,
        [Description("Long Thoracic Nerve Injury")]
        FiveOne = 51,
        [Description("Thoracodorsal Nerve Injury")]
        FiveTwo = 52,
        [Description("Suprascapular Nerve Injury")]
        FiveThree = 53,
        [Description("Clavicular Fracture")]
        FiveFour = 54,
        [Description("Scapular Fracture")]
        FiveFive = 55,
        [Description("Shoulder Rheumatoid Arthritis")]
        FiveNine = 59,
        /// <summary>
        /// Joint infections recur with one code per region: shoulder 60, elbow 131, wrist 178, hand
        /// 223, hip 296, knee 355, ankle 493 and foot 574. Other infection codes sit among the
        /// illnesses, such as 631, 659, 948 and 997. A filter for infections has to test the label
        /// text or a list of codes, not a single value range.
        /// </summary>
        [Description("Shoulder Infection")]
        SixZero = 60,
        [Description("Sternoclavicular (SC) Joint Subluxation")]
        SixOne = 61,
        [Description("Sternoclavicular (SC) Joint Dislocation")]
        SixThree = 63,
        [Description("Acromioclavicular (AC) Sprain - Partial or Complete")]
        SixSeven = 67,
        /// <summary>
        /// This label names no joint, and the same is true of 79 Anterior Dislocation and 81
        /// Posterior Subluxation. These three sit among shoulder labels between 67 and 99. 915
        /// Posterior Dislocation has the same form but sits between a talus entry and a heat
        /// illness entry. Shown on its own, the text of any of these gives no body part, so a
        /// display may need the code beside it.
        /// </summary>
        [Description("Anterior Subluxation")]
        SevenSeven = 77,
        [Description("Anterior Dislocation")]
        SevenNine = 79,
        [Description("Posterior Subluxation")]
        EightOne = 81,
        [Description("Multi-Directional Instability")]
        EightFive = 85,
        [Description("Adhesive Capsulitis/Frozen Shoulder")]
        EightSix = 86,
        [Description("Shoulder Osteoarthritis")]
        EightEight = 88,
        [Description("Glenoid Labrum Tear (Non-SLAP)")]
        EightNine = 89,
        [Description("Glenoid Labrum Tear (SLAP Lesion)")]
        NineOne = 91,
        [Description("Acute Subacromial Bursitis - Calcific")]
        NineTwo = 92,
        [Description("Scapulothoracic Dysfunction")]
        NineFour = 94,
        [Description("Cephalic Venous Thrombosis")]
        NineSix = 96,
        [Description("z Other Shoulder Injury")]
        NineNine = 99,
        /// <summary>
        /// A label can list several muscles joined by slashes under one code. "Biceps Tear" is not
        /// a substring of this label, so a search for that phrase finds 43 and misses 100.
        /// </summary>
        [Description("Biceps/Brachialis/Brachioradialis Tear - Partial or Complete")]
        OneZeroZero = 100,
        [Description("Biceps Brachii Myositis Ossificans")]
        OneZeroTwo = 102,
        [Description("Triceps Tear - Partial or Complete")]
        OneZeroThree = 103,
        [Description("Humerus Fracture")]
        OneZeroSix = 106,
        [Description("Humeral Stress Fracture")]
        OneZeroSeven = 107,
        [Description("z Other Arm Injury")]
        OneOneZero = 110,
        [Description("Lateral Epicondylitis (Tennis Elbow)")]
        OneOneOne = 111,
        [Description("Medial Epicondylitis (Golfers Elbow)")]
        OneOneTwo = 112,
        [Description("Triceps Tendinitis")]
        OneOneFour = 114,
        /// <summary>
        /// Because of the 42 duplicate, a reverse lookup that takes the first member whose label
        /// matches returns 42 even when the elbow entry was meant. Enum.GetValues runs in ascending
        /// order, so 42 is always reached before 115. Only the numeric value tells the two apart.
        /// </summary>
        [Description("Biceps Tendinitis")]
        OneOneFive = 115,
        [Description("Elbow Neuroma")]
        OneOneSeven = 117,
        [Description("Ulnar nerve subluxation")]
        OneOneEight = 118,
        [Description("Entrapment Neuropathy (Javelin Elbow)")]
        OneOneNine = 119,
        [Description("Median Nerve Injury")]
        OneTwoZero = 120,
        [Description("Radial Nerve Injury")]
        OneTwoOne = 121,
        [Description("Olecranon Fracture")]
        OneTwoEight = 128,
        [Description("Coronoid Fracture")]
        OneTwoNine = 129,
        [Description("Elbow Infection")]
        OneThreeOne = 131,
        [Description("Elbow Dislocation")]
        OneThreeTwo = 132,
        [Description("Elbow Osteoarthritis")]
        OneThreeThree = 133,
        [Description("Elbow Osteochondritis Dissecans")]
        OneThreeSix = 136,
        [Description("Ulnar Collateral Ligament Tear - Partial or Complete")]
        OneThreeEight = 138,
        [Description("Annular Ligament Tear - Partial or Complete")]
        OneFourFour = 144,
        [Description("Olecranon Bursitis")]
        OneFourSix = 146,
        /// <summary>
        /// The elbow catch-all closes the 111 to 147 block, but elbow entries continue well beyond
        /// it. Examples are 691 Contusion, 758 Abrasion, 814 Laceration, 834 Impingement, 840 Loose
        /// Body, 860 Effusion, 917 Subluxation, 1014 Tendonitis and 1043 Hyperextension. Grouping
        /// by value range alone leaves all of these out of the elbow group.
        /// </summary>
        [Description("z Other Elbow Injury")]
        OneFourSeven = 147,
        [Description("Radial Fracture")]
        OneFiveOne = 151,
        [Description("Ulnar Fracture")]
        OneFiveFour = 154,
        [Description("z Other Forearm Injury")]
        OneFiveFive = 155,
        [Description("Wrist Extensor Tenosynovitis")]
        OneFiveSeven = 157,
        [Description("Wrist Flexor Tenosynovitis")]
        OneFiveNine = 159,
        [Description("Dequervains Disease")]
        OneSixZero = 160,
        [Description("Carpal Tunnel Syndrome")]
        OneSixOne = 161,
        [Description("Ulnar Nerve Entrapment (Tunnel of Guyon)")]
        OneSixTwo = 162,
        [Description("Wrist Neuroma")]
        OneSixFour = 164,
        [Description("Scaphoid Fracture")]
        OneSixFive = 165,
        [Description("Scaphoid Avascular Necrosis")]
        OneSixSeven = 167,
        [Description("Wrist Carpal Fracture (Except Scaphoid)")]
        OneSixEight = 168,
        [Description("Wrist Sprain - Partial or Complete")]
        OneSevenSeven = 177,
        [Description("Wrist Infection")]
        OneSevenEight = 178,
        [Description("Wrist Rheumatoid Arthritis")]
        OneSevenNine = 179,
        [Description("Distal Radio-Ulnar Joint Dislocation")]
        OneEightZero = 180,
        [Description("Scapholunate Dissociation")]
        OneEightTwo = 182,
        [Description("Pisotriquetral Joint Injury")]
        OneEightFour = 184,
        [Description("Triangular Fibrocartillage Complex Tear")]
        OneEightSix = 186,
        [Description("Wrist Capsulitis")]
        OneEightSeven = 187,
        [Description("Dorsal Wrist Ganglion")]
        OneEightEight = 188,
        [Description("Volar Wrist Ganglion")]
        OneEightNine = 189,
        [Description("z Other Wrist Injury")]
        OneNineOne = 191,
        /// <summary>
        /// This label, along with 194, 210, 226 and 227, places the hyphen directly after the word
        /// before it, as in "Tear- Partial". A match on " - Partial or Complete" with a leading
        /// space skips them. Matching "Partial or Complete" alone finds every tear and sprain label
        /// that carries the suffix.
        /// </summary>
        [Description("Finger Extensors Tear- Partial or Complete")]
        OneNineTwo = 192,
        [Description("Finger Flexors Tear- Partial or Complete")]
        OneNineFour = 194,
        [Description("Metacarpal (Thumb) Fracture")]
        OneNineSeven = 197,
        [Description("Phalnyx (Thumb) Fracture")]
        TwoZeroOne = 201,
        [Description("Phalangeal (Finger) Fracture")]
        TwoZeroTwo = 202,
        [Description("Metacarpophalangeal (MCP) Joint (Thumb) Dislocation")]
        TwoZeroFive = 205,
        [Description("Metacarpophalangeal (MCP) Joint (Finger) Dislocation")]
        TwoZeroSix = 206,
        [Description("Interphalangeal Joint (Thumb) Dislocation")]
        TwoZeroSeven = 207,
        [Description("Interphalangeal (PIP/DIP) Joint (Finger) Dislocation")]
        TwoZeroEight = 208,
        /// <summary>
        /// This label starts with the same words as 138 "Ulnar Collateral Ligament Tear - Partial
        /// or Complete", which sits in the elbow block. A prefix match on "Ulnar Collateral
        /// Ligament Tear" returns both codes. Only the parenthesised part, or the code, shows that
        /// 210 concerns the thumb.
        /// </summary>
        [Description("Ulnar Collateral Ligament Tear (Gamekeepers Thumb)- Partial or Complete")]
        TwoOneZero = 210,
        [Description("Proximal Interphalangeal (PIP) Joint (Finger) Sprain - Partial or Complete")]
        TwoOneSeven = 217,
        [Description("Distal Interphalangeal (DIP) Joint (Finger) Sprain - Partial or Complete")]
        TwoOneEight = 218,
        [Description("Hand/Finger Contusion")]
        TwoOneNine = 219,
        [Description("Hand/Finger Laceration")]
        TwoTwoZero = 220,
        [Description("Subungual Hematoma (Fingernail)")]
        TwoTwoOne = 221,
        [Description("Hand/Finger Infection")]
        TwoTwoThree = 223,
        [Description("Intercostal Muscle Tear - Partial or Complete")]
        TwoTwoFive = 225,
        [Description("Serratus Anterior Tear- Partial or Complete")]
        TwoTwoSix = 226,
        [Description("Latissimus Dorsi Tear- Partial or Complete")]
        TwoTwoSeven = 227,
        [Description("Parathoracic Muscle Tear - Partial or Complete")]
        TwoTwoEight = 228,
        /// <summary>
        /// Spine fractures are spread across distant values: cervical 25, thoracic 233 and lumbar
        /// 912. The lumbar entry sits nowhere near the 247 to 277 lumbar labels. A spine-fracture
        /// filter must list the codes rather than take a range.
        /// </summary>
        [Description("Thoracic Spine Fracture")]
        TwoThreeThree = 233,
        [Description("Scheurmanns Disease")]
        TwoThreeFour = 234,
        [Description("Rib Anterior Displacement/Subluxation")]
        TwoThreeSix = 236,
        [Description("Rib Fracture")]
        TwoThreeSeven = 237,
        [Description("Rib Contusion")]
        TwoThreeEight = 238,
        [Description("Sternum/Xyphoid Fracture")]
        TwoThreeNine = 239,
        [Description("Rib Cartilage Injury/Costochondritis")]
        TwoFourZero = 240,
        [Description("Thoracic Degenerative Disc Disease")]
        TwoFourOne = 241,
        [Description("z Other Thoracic Injury")]
        TwoFourFour = 244,
        [Description("Abdominal Muscle Tear - Partial or Complete")]
        TwoFourSeven = 247,
        [Description("Paralumbar Muscle Tear - Partial or Complete")]
        TwoFourEight = 248,
        [Description("Lumbar Neuroma")]
        TwoFiveZero = 250,
        [Description("Sciatica")]
        TwoFiveOne = 251,
        [Description("Pudendal Nerve Injury")]
        TwoFiveTwo = 252,
        [Description("Perineal Nerve Injury")]
        TwoFiveThree = 253,
        [Description("Pars Stress Fracture/Reaction")]
        TwoFiveFour = 254,
        [Description("Spondylolysis")]
        TwoFiveFive = 255,
        [Description("Spondylolisthesis")]
        TwoFiveSix = 256,
        [Description("Lumbar Facet Syndrome")]
        TwoFiveEight = 258,
        [Description("Lumbar Spinal Stenosis")]
        TwoFiveNine = 259,
        [Description("Sacrum/Coccyx/Acetabular Fracture")]
        TwoSixZero = 260,
        [Description("Coccydynia")]
        TwoSixOne = 261,
        [Description("Ilium Fracture")]
        TwoSixTwo = 262,
        [Description("ASIS Avulsion Fracture")]
        TwoSixThree = 263,
        [Description("Hip Pointer")]
        TwoSixFour = 264,
        [Description("Ischium Fracture")]
        TwoSixSix = 266,
        [Description("Pubis Stress Fracture")]
        TwoSixNine = 269,
        [Description("Osteitis Pubis")]
        TwoSevenZero = 270,
        [Description("Sacroiliac (SI) Dysfunction")]
        TwoSevenOne = 271,
        [Description("Symphysis Pubis Diastasis")]
        TwoSevenFour = 274,
        [Description("Low Back Pain (Non-Specific/Mechanical)")]
        TwoSevenFive = 275,
        [Description("z Other Lumbar Injury")]
        TwoSevenSeven = 277,
        [Description("Gluteus Muscle (Maximus, Minimus, Medius) Tear - Partial or Complete")]
        TwoEightOne = 281,
        [Description("Internal Rotators (Groin) Tear - Partial or Complete")]
        TwoEightTwo = 282,
        [Description("Hip Neuroma")]
        TwoEightFour = 284,
        [Description("Ilioinguinal Nerve Entrapment")]
        TwoEightSeven = 287,
        [Description("Slipped Capital Femoral Epiphysis")]
        TwoNineThree = 293,
        [Description("Hip Rheumatoid Arthritis")]
        TwoNineFive = 295,
        [Description("Hip Infection")]
        TwoNineSix = 296,
        [Description("Hip Capsulitis")]
        TwoNineSeven = 297,
        [Description("Iliopsoas Bursitis")]
        TwoNineEight = 298,
        [Description("Hip Arterial Disorder")]
        TwoNineNine = 299,
        [Description("Hip Venous Disorder")]
        ThreeZeroZero = 300,
        /// <summary>
        /// Here the text after " - " is a qualifier, not the "Partial or Complete" suffix that tear
        /// and sprain labels carry. Trimming labels at the first " - " would shorten this one to
        /// "Hernia". It would also cut 839 "Shoulder - Loose Body" down to "Shoulder".
        /// </summary>
        [Description("Hernia - Inguinal or Femoral")]
        ThreeZeroOne = 301,
        /// <summary>
        /// Quadriceps, hamstring and adductor each take a group of four codes that start five
        /// apart: 303, 308 and 313. Inside each group, Spasm is Tear + 2, Contusion Tear + 3 and
        /// Myositis Ossificans Tear + 4, so 308 + 2 = 310 Hamstring Spasm. The pattern holds only
        /// inside 303 to 317. For example, 281 Gluteus Tear + 2 = 283, which has no member.
        /// </summary>
        [Description("Quadriceps Tear - Partial or Complete")]
        ThreeZeroThree = 303,
        [Description("Quadriceps Spasm")]
        ThreeZeroFive = 305,
        [Description("Quadriceps Contusion")]
        ThreeZeroSix = 306,
        [Description("Quadriceps Myositis Ossificans")]
        ThreeZeroSeven = 307,
        [Description("Hamstring Tear - Partial or Complete")]
        ThreeZeroEight = 308,
        [Description("Hamstring Spasm")]
        ThreeOneZero = 310,
        [Description("Hamstring Contusion")]
        ThreeOneOne = 311,
        [Description("Hamstring Myositis Ossificans")]
        ThreeOneTwo = 312,
        [Description("Adductor (Groin) Tear - Partial or Complete")]
        ThreeOneThree = 313,
        [Description("Adductor (Groin) Spasm")]
        ThreeOneFive = 315,
        [Description("Adductor (Groin) Contusion")]
        ThreeOneSix = 316,
        [Description("Adductor (Groin) Myositis Ossificans")]
        ThreeOneSeven = 317,
        [Description("Femoral (shaft) Fracture")]
        ThreeOneEight = 318,
        [Description("Femoral Stress Fracture")]
        ThreeTwoTwo = 322,
        [Description("Femoral Periostitis")]
        ThreeTwoFive = 325,
        [Description("z Other Thigh Injury")]
        ThreeThreeZero = 330,
        [Description("Pes Anserine Tendinitis")]
        ThreeThreeThree = 333,
        [Description("Patellar Tendinitis")]
        ThreeThreeFive = 335,
        [Description("Patellar Tendon Tear - Partial or Complete")]
        ThreeThreeSeven = 337,
        [Description("Popliteus Tendinitis")]
        ThreeFourZero = 340,
        [Description("Saphenous Neuroma")]
        ThreeFourTwo = 342,
        [Description("Femoral (Distal Head) Fracture")]
        ThreeFourThree = 343,
        [Description("Tibial Plateau Fracture")]
        ThreeFourFour = 344,
        [Description("Osgood-Schlatters Disease")]
        ThreeFourSix = 346,
        [Description("Fibular Head Fracture")]
        ThreeFourSeven = 347,
        [Description("Patellar Fracture")]
        ThreeFourEight = 348,
        [Description("Knee Infection")]
        ThreeFiveFive = 355,
        [Description("Knee Synovitis")]
        ThreeFiveSeven = 357,
        [Description("Knee Osteoarthritis")]
        ThreeFiveEight = 358,
        [Description("Popliteal Cyst (Bakers Cyst)")]
        ThreeFiveNine = 359,
        [Description("Plica Syndrome")]
        ThreeSixZero = 360,
        /// <summary>
        /// "Fat Pad Injury" is the full label both here at 361 among the knee entries and at 578
        /// among the foot entries. The text alone cannot say which of the two a record holds.
        /// </summary>
        [Description("Fat Pad Injury")]
        ThreeSixOne = 361,
        [Description("Patella Dislocation")]
        ThreeSixThree = 363,
        [Description("Patella Subluxation")]
        ThreeSixFour = 364,
        [Description("Patella Osteoarthritis")]
        ThreeSixSix = 366,
        [Description("Knee Osteochondritis Dissecans")]
        ThreeSixSeven = 367,
        [Description("Patellofemoral Chondromalacia")]
        ThreeSevenOne = 371,
        [Description("Proximal Tibio-Fibular Dislocation")]
        ThreeEightOne = 381,
        [Description("Proximal Tibio-Fibular Subluxation")]
        ThreeEightTwo = 382,
        [Description("Medial Meniscal Tear - Partial or Complete")]
        ThreeEightFour = 384,
        [Description("Lateral Meniscal Tear - Partial or Complete")]
        ThreeEightSeven = 387,
        [Description("Medial Collateral Ligament (MCL) Tear - Partial or Complete")]
        ThreeNineZero = 390,
        [Description("Lateral Collateral Ligament (LCL) Tear - Partial or Complete")]
        ThreeNineSeven = 397,
        [Description("Anterior Cruciate Ligament (ACL) Tear - Partial or Complete")]
        FourZeroThree = 403,
        [Description("Posterior Cruciate Ligament (PCL) Tear - Partial or Complete")]
        FourZeroEight = 408,
        [Description("Prepatellar Bursitis")]
        FourOneTwo = 412,
        [Description("Infrapatellar Bursitis")]
        FourOneThree = 413,
        [Description("Medial Collateral Ligament (MCL) Bursitis")]
        FourOneFive = 415,
        [Description("Pes Anserine Bursitis")]
        FourOneSix = 416,
        [Description("Knee Contusion")]
        FourOneEight = 418,
        [Description("Knee Laceration")]
        FourOneNine = 419,
        [Description("Knee Rheumatoid Arthritis")]
        FourTwoZero = 420,
        /// <summary>
        /// This catch-all does close its block, since 422 begins the lower-leg labels. The
        /// lower-leg catch-all, however, is 700, far from the lower-leg labels at 422 to 463. A
        /// catch-all's position therefore does not reliably mark where a region's codes end.
        /// </summary>
        [Description("z Other Knee Injury")]
        FourTwoOne = 421,
        [Description("Gastrocsoleus Muscle Tear - Partial or Complete")]
        FourTwoTwo = 422,
        [Description("Gastrocnemius Complex Spasm")]
        FourTwoThree = 423,
        [Description("Tibialis Posterior Tear - Partial or Complete")]
        FourTwoSeven = 427,
        [Description("Tibialis Anterior Tear - Partial or Complete")]
        FourTwoEight = 428,
        /// <summary>
        /// The identical label "Achilles Tendon Tear - Partial or Complete" also belongs to 1079.
        /// Records that hold either code show the same text, and a lookup from text back to code
        /// cannot tell them apart.
        /// </summary>
        [Description("Achilles Tendon Tear - Partial or Complete")]
        FourThreeOne = 431,
        /// <summary>
        /// Both spellings "Tendonitis" and "Tendinitis" occur in the labels. A text search on
        /// "Tendinitis" finds 35, 42, 114, 333 and 922 but not this code, nor 470, 471, 473, 1014
        /// or 1078. A search meant to cover all of them has to try both forms.
        /// </summary>
        [Description("Achilles Tendonitis")]
        FourThreeTwo = 432,
        [Description("Peroneal(s) Nerve Injury")]
        FourThreeSeven = 437,
        [Description("Tibial Fracture")]
        FourFourZero = 440,
        [Description("Medial Tibial Stress Syndrome (Shin Splints)")]
        FourFourTwo = 442,
        [Description("Tibial Stress Fracture")]
        FourFourThree = 443,
        [Description("Fibular Fracture")]
        FourFourEight = 448,
        [Description("Fibular Stress Fracture")]
        FourFourNine = 449,
        [Description("Popliteal Artery Entrapment")]
        FourFiveFour = 454,
        [Description("Leg Deep Vein Thrombosis")]
        FourFiveSix = 456,
        [Description("Lower Leg Compartment Syndrome")]
        FourFiveEight = 458,
        [Description("Leg Laceration")]
        FourSixTwo = 462,
        [Description("Leg Abrasion")]
        FourSixThree = 463,
        [Description("Tibialis Posterior Tendon Tear - Partial or Complete")]
        FourSixNine = 469,
        [Description("Tibialis Posterior Tendonitis")]
        FourSevenZero = 470,
        [Description("Tibialis Anterior Tendonitis")]
        FourSevenOne = 471,
        [Description("Peroneal(s) Tendon Tear - Partial or Complete")]
        FourSevenTwo = 472,
        [Description("Peroneal(s) Tendonitis")]
        FourSevenThree = 473,
        [Description("Ankle Neuroma")]
        FourSevenSix = 476,
        [Description("Tarsal Tunnel Syndrome")]
        FourSevenSeven = 477,
        [Description("Medial Malleolus Fracture")]
        FourSevenNine = 479,
        [Description("Ankle Contusion")]
        FourEightTwo = 482,
        [Description("Lateral Malleolus Fracture")]
        FourEightThree = 483,
        [Description("Talar Fracture")]
        FourEightSeven = 487,
        [Description("Talar Stress Fracture")]
        FourEightNine = 489,
        [Description("Ankle Osteoarthritis")]
        FourNineTwo = 492,
        [Description("Ankle Infection")]
        FourNineThree = 493,
        [Description("Medial (Deltoid) Ligament Tear - Partial or Complete")]
        FourNineSeven = 497,
        [Description("Lateral Ligament Complex (ATF, CF, PTF) Tear - Partial or Complete")]
        FourNineEight = 498,
        /// <summary>
        /// No member exists from 499 through 521, so the 23 values between 498 and 522 are
        /// undefined. This is one of the widest gaps in the table. A numeric field checked only
        /// against the 1 to 1090 span would still accept any of them.
        /// </summary>
        [Description("Anterior Tibiofibular Syndesmosis (High Ankle) Sprain - Partial or Complete")]
        FiveTwoTwo = 522,
        [Description("Ankle Bursitis")]
        FiveTwoFive = 525,
        [Description("z Other Ankle Injury")]
        FiveTwoEight = 528,
        [Description("Forefoot Extensors Tear - Partial or Complete")]
        FiveTwoNine = 529,
        [Description("Forefoot Flexors Tear - Partial or Complete")]
        FiveThreeOne = 531,
        [Description("Interdigital Neuroma (Mortons)")]
        FiveThreeTwo = 532,
        [Description("Calcaneal Fracture")]
        FiveThreeThree = 533,
        [Description("Calcaneal Stress Fracture")]
        FiveThreeFour = 534,
        [Description("Heel Spur")]
        FiveThreeSix = 536,
        [Description("Cuboid Fracture")]
        FiveThreeNine = 539,
        [Description("Cuboid Stress Fracture")]
        FiveFourZero = 540,
        [Description("Navicular Fracture")]
        FiveFourOne = 541,
        [Description("Navicular Stress Fracture")]
        FiveFourThree = 543,
        [Description("Navicular Avascular Necrosis")]
        FiveFourFour = 544,
        [Description("Foot Osteochondritis Dissecans")]
        FiveFourFive = 545,
        [Description("Cuneiform Fracture")]
        FiveFourSeven = 547,
        [Description("Cuneiform Stress Fracture")]
        FiveFourEight = 548,
        [Description("Metatarsal (1st) Fracture")]
        FiveFourNine = 549,
        [Description("Metatarsal (2-4) Fracture")]
        FiveFiveZero = 550,
        [Description("Metatarsal (1st) Stress Fracture")]
        FiveFiveOne = 551,
        [Description("Metatarsal (2-4) Stress Fracture")]
        FiveFiveTwo = 552,
        [Description("Metatarsal (5th) Fracture")]
        FiveFiveThree = 553,
        [Description("Metatarsal (5th) Stress Fracture")]
        FiveFiveFour = 554,
        [Description("Sesamoid Fracture")]
        FiveFiveFive = 555,
        [Description("Sesamoiditis")]
        FiveFiveSix = 556,
        [Description("Phalangeal (Foot) Fracture")]
        FiveFiveEight = 558,
        [Description("Hyperpronation/Pes Planus")]
        FiveSixZero = 560,
        [Description("Excessive Supination/Pes Cavus")]
        FiveSixOne = 561,
        [Description("Cuboid Subluxation")]
        FiveSixTwo = 562,
        [Description("Sinus Tarsi Syndrome")]
        FiveSixThree = 563,
        [Description("Metatarsophalangeal (MTP) Joint (1st) Dislocation")]
        FiveSixFive = 565,
        [Description("Turf Toe")]
        FiveSixSix = 566,
        [Description("Metatarsophalangeal (MTP) Joint Osteoarthritis")]
        FiveSixSeven = 567,
        [Description("Hallux Valgus/Bunion")]
        FiveSixNine = 569,
        [Description("Metarsophalangeal (MTP) Joint (2-5) Dislocation")]
        FiveSevenZero = 570,
        [Description("Metarsophalangeal (MTP) Bunionette")]
        FiveSevenOne = 571,
        [Description("Midfoot Sprain")]
        FiveSevenTwo = 572,
        [Description("Foot/Toe Contusion")]
        FiveSevenThree = 573,
        [Description("Foot/Toe Infection")]
        FiveSevenFour = 574,
        [Description("Metatarsalgia")]
        FiveSevenSix = 576,
        [Description("Fat Pad Injury")]
        FiveSevenEight = 578,
        [Description("z Other Foot Injury")]
        FiveSevenNine = 579,
        /// <summary>
        /// Values from 580 to 680 hold illnesses grouped by body system, and most groups end with a
        /// "z Other ..." label. Examples are cardiovascular ending at 593, dermatologic at 602,
        /// endocrine at 611 and rheumatic at 680. A value of 580 or more does not by itself mean an
        /// illness, because codes from 686 up mix injuries and illnesses.
        /// </summary>
        [Description("Hypertension")]
        FiveEightZero = 580,
        [Description("Myocarditis")]
        FiveEightOne = 581,
        [Description("Pericarditis")]
        FiveEightTwo = 582,
        [Description("Coronary Artery Disease")]
        FiveEightThree = 583,
        [Description("Arrhythmia")]
        FiveEightFour = 584,
        [Description("Myocardial Infarction")]
        FiveEightFive = 585,
        [Description("Athletic Heart Syndrome")]
        FiveEightEight = 588,
        [Description("Mitral Valve Prolapse")]
        FiveEightNine = 589,
        [Description("Sudden Death Syndrome (Commotio Cordis)")]
        FiveNineZero = 590,
        [Description("Cardiac Syncope")]
        FiveNineOne = 591,
        [Description("z Other Cardiovascular Disorder")]
        FiveNineThree = 593,
        [Description("Tinea Pedis (Athletes Foot) (Fungal)")]
        FiveNineFour = 594,
        [Description("Contact Dermatitis")]
        FiveNineFive = 595,
        [Description("Impetigo (Bacterial)")]
        FiveNineSix = 596,
        [Description("Herpes Simplex I (Gladatatorum, Fever Blisters) (Viral)")]
        FiveNineSeven = 597,
        [Description("Herpes Simplex II (Genital Herpes) (Viral)")]
        FiveNineEight = 598,
        [Description("Warts (Verruca Vulgaris) (Viral)")]
        FiveNineNine = 599,
        [Description("Eczema")]
        SixZeroZero = 600,
        [Description("Burn")]
        SixZeroOne = 601,
        [Description("z Other Dermatologic Disorder")]
        SixZeroTwo = 602,
        [Description("Diabetes Mellitus")]
        SixZeroThree = 603,
        [Description("Pituitary Stress Syndrome")]
        SixZeroFour = 604,
        [Description("Amenorrhea/Oligomenorrhea")]
        SixZeroSix = 606,
        [Description("Desmenorrhea/Menometrorrhagia")]
        SixZeroSeven = 607,
        [Description("Cushings Syndrome")]
        SixZeroNine = 609,
        [Description("z Other Endocrine Disorder")]
        SixOneOne = 611,
        [Description("Hypothermia")]
        SixOneTwo = 612,
        [Description("Frostbite")]
        SixOneThree = 613,
        [Description("Heat Cramps")]
        SixOneFour = 614,
        [Description("Heat Stroke")]
        SixOneFive = 615,
        [Description("Altitude/Mountain Sickness")]
        SixOneSix = 616,
        [Description("Nitrogen Narcosis")]
        SixOneSeven = 617,
        [Description("Drowning/Near Drowning")]
        SixOneEight = 618,
        [Description("z Other Environmental Injury")]
        SixTwoZero = 620,
        [Description("Dehydration (Non-Heat Related)")]
        SixTwoTwo = 622,
        /// <summary>
        /// The gastrointestinal entries here have no catch-all of their own inside this range. "z
        /// Other Gastrointestinal Disorder" is 707, and the nearest catch-all in this stretch, 632,
        /// is labelled genitourinary.
        /// </summary>
        [Description("Irritable Bowel Syndrome")]
        SixTwoFive = 625,
        [Description("Hepatitis / Jaundice")]
        SixTwoSix = 626,
        [Description("Superior Mesenteric Syndrome")]
        SixTwoSeven = 627,
        [Description("Genioturinary Trauma")]
        SixTwoEight = 628,
        [Description("Hematuria - Exercise Induced")]
        SixTwoNine = 629,
        [Description("Rhabdomyolysis (Myoglobinuria)")]
        SixThreeZero = 630,
        [Description("Nephritis (Kidney Infection)")]
        SixThreeOne = 631,
        [Description("z Other Genitourinary Disorder")]
        SixThreeTwo = 632,
        [Description("Iron Deficiency Anemia")]
        SixThreeThree = 633,
        [Description("Non-Iron Deficiency Anemia")]
        SixThreeFour = 634,
        [Description("z Other Hematologic Disorder")]
        SixThreeEight = 638,
        [Description("Viral Illness (Non-Specific)")]
        SixThreeNine = 639,
        [Description("Lymphadenitis / Lymphangitis")]
        SixFourZero = 640,
        [Description("Mononucleosis (EBV) / (CMV)")]
        SixFourOne = 641,
        [Description("Shingles (Herpes Zoster)")]
        SixFourTwo = 642,
        [Description("z Other Infectious Disease")]
        SixFourThree = 643,
        [Description("Peripheral Neuropathy")]
        SixFourFour = 644,
        [Description("Headache")]
        SixFourFive = 645,
        [Description("Multiple Sclerosis")]
        SixFourSix = 646,
        [Description("Convulsive Disorder / Epilepsy")]
        SixFourSeven = 647,
        [Description("Vertigo / Meniers Disease")]
        SixFourEight = 648,
        [Description("Polyneuritis / Guillan-Barre Syndrome")]
        SixFourNine = 649,
        /// <summary>
        /// Concussion sits in the 644 to 653 range that ends with "z Other Nervous System
        /// Disorder", not in the 1 to 17 head range. A head filter built on that low range misses
        /// both this code and 651 Subdural/Epidural Hematoma.
        /// </summary>
        [Description("Concussion")]
        SixFiveZero = 650,
        [Description("Subdural/Epidural Hematoma")]
        SixFiveOne = 651,
        [Description("z Other Nervous System Disorder")]
        SixFiveThree = 653,
        [Description("Depression / Fatigue / Overstress")]
        SixFiveFour = 654,
        [Description("Anxiety")]
        SixFiveFive = 655,
        [Description("Anorexia Nervosa / Bulimia")]
        SixFiveSix = 656,
        [Description("Insomnia")]
        SixFiveSeven = 657,
        [Description("z Other Psychological/Psychiatric Disorder")]
        SixFiveEight = 658,
        [Description("Respiratory (Upper or Lower) Infection")]
        SixFiveNine = 659,
        [Description("Tonsilitis")]
        SixSixZero = 660,
        [Description("Quinsey (Peritonsillar Abscess)")]
        SixSixOne = 661,
        [Description("Pharyngitis")]
        SixSixTwo = 662,
        [Description("Asthma - Exercise Induced")]
        SixSixThree = 663,
        [Description("Asthma (Non-Exercise Related)")]
        SixSixFour = 664,
        [Description("Bronchitis")]
        SixSixSix = 666,
        [Description("COPD Chronic Obstructive Pulmonary Disease")]
        SixSixNine = 669,
        [Description("High Altitude Pulmonary Edema")]
        SixSevenZero = 670,
        [Description("z Other Respiratory Disorder")]
        SixSevenTwo = 672,
        [Description("Gout")]
        SixSevenThree = 673,
        [Description("Pseudogout/Chondrocalcinosis")]
        SixSevenFour = 674,
        [Description("Fibrositis/Myofascial Syndrome")]
        SixSevenFive = 675,
        [Description("Ankylosing Spondylitis")]
        SixSevenSix = 676,
        [Description("Reiters Syndrome")]
        SixSevenSeven = 677,
        [Description("Inflammatory Bowel Disease")]
        SixSevenEight = 678,
        [Description("z Other Rheumatic Disorder")]
        SixEightZero = 680,
        /// <summary>
        /// From here on, neighbouring codes no longer share a region. For example, 686 Facial
        /// Laceration, 688 Chronic Rhinitis and 691 Elbow Contusion sit side by side. Region or
        /// category must come from the label or a separate list, never from where the value falls.
        /// </summary>
        [Description("Facial Laceration")]
        SixEightSix = 686,
        [Description("Lens Dislocation/Subluxation")]
        SixEightSeven = 687,
        [Description("Chronic Rhinitis")]
        SixEightEight = 688,
        [Description("Sinusitis")]
        SixEightNine = 689,
        [Description("Buccal Injury/Disorder")]
        SixNineZero = 690,
        [Description("Elbow Contusion")]
        SixNineOne = 691,
        [Description("Fingernail Avulsion")]
        SixNineThree = 693,
        [Description("z Other Hand Injury")]
        SixNineFour = 694,
        [Description("Greater Trochanteric Bursitis/Snapping Hip Syndrome")]
        SixNineFive = 695,
        [Description("z Other Hip Injury")]
        SixNineSix = 696,
        [Description("Leg Thrombosis/Atherosclerosis")]
        SixNineEight = 698,
        [Description("z Other Lower Leg Injury")]
        SevenZeroZero = 700,
        [Description("Decompression Sickness")]
        SevenZeroFour = 704,
        [Description("Hypernatremia")]
        SevenZeroFive = 705,
        [Description("Runners Diarrhea")]
        SevenZeroSix = 706,
        [Description("z Other Gastrointestinal Disorder")]
        SevenZeroSeven = 707,
        [Description("Acute Renal Failure")]
        SevenZeroEight = 708,
        [Description("Pnuemothorax")]
        SevenZeroNine = 709,
        [Description("Pneumonia")]
        SevenOneZero = 710,
        [Description("Osteoporosis")]
        SevenOneOne = 711,
        [Description("Seropositive Spondarthropathies")]
        SevenOneThree = 713,
        [Description("Stroke")]
        SevenOneFive = 715,
        /// <summary>
        /// The eye, ear, nose and mouth catch-alls take four consecutive codes, 716 to 719. They
        /// sit between Stroke at 715 and Spleen Injury at 720 rather than closing any block, which
        /// shows again that catch-all codes do not mark block ends.
        /// </summary>
        [Description("z Other Eye Injury")]
        SevenOneSix = 716,
        [Description("z Other Ear Injury")]
        SevenOneSeven = 717,
        [Description("z Other Nose Injury")]
        SevenOneEight = 718,
        [Description("z Other Mouth Injury")]
        SevenOneNine = 719,
        [Description("Spleen Injury")]
        SevenTwoZero = 720,
        [Description("Kidney Injury")]
        SevenTwoOne = 721,
        [Description("Intestinal Injury")]
        SevenTwoTwo = 722,
        [Description("Liver Injury")]
        SevenTwoThree = 723,
        [Description("Solar Plexus Injury")]
        SevenTwoEight = 728,
        [Description("Peroneal(s) Muscle Tear - Partial or Complete")]
        SevenThreeFive = 735,
        [Description("Forearm Periostitis")]
        SevenFourSix = 746,
        /// <summary>
        /// "Rheumatoid Arthritis" with no body part is the label of both 747 and 748.
        /// Region-qualified forms exist at 59 shoulder, 179 wrist, 295 hip and 420 knee. A picker
        /// that shows only text gives two rows with identical wording for 747 and 748.
        /// </summary>
        [Description("Rheumatoid Arthritis")]
        SevenFourSeven = 747,
        [Description("Rheumatoid Arthritis")]
        SevenFourEight = 748,
        [Description("Hip Osteoarthritis")]
        SevenFourNine = 749,
        [Description("Wrist Osteoarthritis")]
        SevenFiveZero = 750,
        [Description("Femoral Head Avascular Necrosis")]
        SevenFiveOne = 751,
        [Description("Transient Para/Quadriplegia")]
        SevenFiveTwo = 752,
        [Description("Neck Abrasion")]
        SevenFiveFour = 754,
        [Description("Shoulder Abrasion")]
        SevenFiveFive = 755,
        [Description("Upper Arm Abrasion")]
        SevenFiveSeven = 757,
        [Description("Elbow Abrasion")]
        SevenFiveEight = 758,
        [Description("Forearm Abrasion")]
        SevenFiveNine = 759,
        /// <summary>
        /// Values 760 through 779 have no member, so the abrasion series jumps from 759 Forearm to
        /// 780 Wrist. Abrasions also appear outside 754 to 789, at 2 Scalp, 4 Facial, 463 Leg, 1004
        /// Upper Back and 1005 Ear. 5 Corneal Abrasion belongs with the head entries.
        /// </summary>
        [Description("Wrist Abrasion")]
        SevenEightZero = 780,
        [Description("Hand/Finger Abrasion")]
        SevenEightOne = 781,
        [Description("Chest Abrasion")]
        SevenEightTwo = 782,
        [Description("Lower Back Abrasion")]
        SevenEightThree = 783,
        [Description("Hip Abrasion")]
        SevenEightFive = 785,
        [Description("Thigh Abrasion")]
        SevenEightSix = 786,
        [Description("Knee Abrasion")]
        SevenEightSeven = 787,
        [Description("Ankle Abrasion")]
        SevenEightEight = 788,
        [Description("Foot Abrasion")]
        SevenEightNine = 789,
        [Description("Forearm Compartment Syndrome")]
        SevenNineFive = 795,
        [Description("Thigh Compartment Syndrome")]
        EightZeroTwo = 802,
        [Description("Foot Compartment Syndrome")]
        EightZeroFive = 805,
        /// <summary>
        /// The laceration series runs from 811 to 823 with 819 undefined. Other lacerations sit at
        /// 1, 16, 220, 419, 462, 686, 866, 867, 964 and 976. Collecting all lacerations means
        /// matching the word in the label, not taking a range.
        /// </summary>
        [Description("Neck Laceration")]
        EightOneOne = 811,
        [Description("Shoulder Laceration")]
        EightOneTwo = 812,
        [Description("Upper Arm Laceration")]
        EightOneThree = 813,
        [Description("Elbow Laceration")]
        EightOneFour = 814,
        [Description("Forearm Laceration")]
        EightOneFive = 815,
        [Description("Wrist Laceration")]
        EightOneSix = 816,
        [Description("Chest Laceration")]
        EightOneSeven = 817,
        [Description("Lower Back Laceration")]
        EightOneEight = 818,
        [Description("Hip Laceration")]
        EightTwoZero = 820,
        [Description("Thigh Laceration")]
        EightTwoOne = 821,
        [Description("Ankle Laceration")]
        EightTwoTwo = 822,
        [Description("Foot/Toe Laceration")]
        EightTwoThree = 823,
        [Description("Upper Arm Spasm")]
        EightTwoFour = 824,
        [Description("Forearm Spasm")]
        EightTwoFive = 825,
        [Description("Hand/Finger Spasm")]
        EightTwoSix = 826,
        [Description("Chest Spasm")]
        EightTwoSeven = 827,
        [Description("Lower Back Spasm")]
        EightTwoEight = 828,
        [Description("Abdominal Spasm (Stitch)")]
        EightTwoNine = 829,
        [Description("Foot/Toe Spasm")]
        EightThreeZero = 830,
        [Description("Cervical Spine Disc Injury")]
        EightThreeOne = 831,
        [Description("Lumbosacral Disc Injury")]
        EightThreeTwo = 832,
        [Description("Shoulder Impingement")]
        EightThreeThree = 833,
        [Description("Elbow Impingement")]
        EightThreeFour = 834,
        [Description("Wrist Impingement")]
        EightThreeFive = 835,
        [Description("Hip Impingement")]
        EightThreeSix = 836,
        [Description("Ankle Impingement")]
        EightThreeEight = 838,
        /// <summary>
        /// Here " - " separates a region from a condition, and the same form appears from 839 to
        /// 844. This differs from its use in tear labels and in 301. Code that parses labels on " -
        /// " sees three different meanings for the same separator.
        /// </summary>
        [Description("Shoulder - Loose Body")]
        EightThreeNine = 839,
        [Description("Elbow - Loose Body")]
        EightFourZero = 840,
        [Description("Wrist - Loose Body")]
        EightFourOne = 841,
        [Description("Hip - Loose Body")]
        EightFourTwo = 842,
        [Description("Knee - Loose Body")]
        EightFourThree = 843,
        [Description("Ankle - Loose Body")]
        EightFourFour = 844,
        [Description("Tibialis Anterior Tendon Tear - Partial or Complete")]
        EightFourSix = 846,
        [Description("Toenail Avulsion")]
        EightFourSeven = 847,
        [Description("Plantar Fasciitis")]
        EightFourEight = 848,
        [Description("z Other Abdominal Injury")]
        EightFiveFive = 855,
        [Description("Knee Effusion")]
        EightFiveEight = 858,
        [Description("Ankle Effusion")]
        EightFiveNine = 859,
        [Description("Elbow Effusion")]
        EightSixZero = 860,
        [Description("Shoulder Contusion")]
        EightSixOne = 861,
        [Description("Foot/Toe Blisters")]
        EightSixTwo = 862,
        [Description("Influenza (Flu)")]
        EightSixThree = 863,
        [Description("Subungual Hematoma (Toenail)")]
        EightSixFive = 865,
        [Description("Ear Laceration")]
        EightSixSix = 866,
        [Description("Mouth Laceration")]
        EightSixSeven = 867,
        [Description("Skull Fracture")]
        EightSixEight = 868,
        [Description("Jaw Fracture")]
        EightSixNine = 869,
        [Description("Strep Throat")]
        EightSevenZero = 870,
        [Description("Insect Bite/Sting")]
        EightSevenOne = 871,
        [Description("Orbital Fracture")]
        EightSevenTwo = 872,
        [Description("Heat Syncope")]
        EightSevenFour = 874,
        [Description("Heat Exhaustion")]
        EightSevenFive = 875,
        [Description("Tinea Cruris (Jock Itch) (Fungal)")]
        EightSevenSix = 876,
        [Description("Tinea Corporis/Capitis (Ringworm) (Fungal)")]
        EightSevenSeven = 877,
        [Description("Scabies (Parasitic)")]
        EightSevenEight = 878,
        [Description("Pediculosis (Lice) (Parasitic)")]
        EightSevenNine = 879,
        [Description("Tinea Versicolor (Fungal)")]
        EightEightZero = 880,
        [Description("Cellulitis (Bacterial)")]
        EightEightOne = 881,
        [Description("Folliculitis (Bacterial)")]
        EightEightTwo = 882,
        /// <summary>
        /// This label contains commas, as does 977. Writing labels into comma-separated output
        /// without quoting would split this one code's text across four columns.
        /// </summary>
        [Description("Boil, Abcess, Furuncle, Carbuncle (Bacterial)")]
        EightEightThree = 883,
        [Description("MRSA- Methicillin Resistant Staphylococcus Aureus (Bacterial)")]
        EightEightFour = 884,
        [Description("Molluscum Contagiosum (Viral)")]
        EightEightFive = 885,
        [Description("Thoracic Spine Disc Injury")]
        EightEightSix = 886,
        [Description("Ankle Dislocation")]
        EightEightSeven = 887,
        [Description("Hip Dislocation")]
        EightEightEight = 888,
        [Description("Midfoot (Lisfranc) Dislocation")]
        EightEightNine = 889,
        [Description("Subtalar Dislocation")]
        EightNineOne = 891,
        [Description("Breast Contusion")]
        EightNineTwo = 892,
        [Description("Lower Leg Contusion")]
        EightNineThree = 893,
        [Description("Lumbosacral Spine Contusion")]
        EightNineFour = 894,
        [Description("Chest Contusion")]
        EightNineFive = 895,
        [Description("Thoracic Spine Contusion")]
        EightNineSix = 896,
        [Description("Wrist Contusion")]
        EightNineSeven = 897,
        [Description("Forearm Contusion")]
        EightNineEight = 898,
        [Description("Upper Arm Contusion")]
        EightNineNine = 899,
        [Description("Elbow Articular Cartilage Injury")]
        NineZeroZero = 900,
        [Description("Hip Articular Cartilage Injury")]
        NineZeroTwo = 902,
        [Description("Knee Articular Cartilage Injury")]
        NineZeroThree = 903,
        [Description("Ankle Articular Cartilage")]
        NineZeroFour = 904,
        [Description("Sickle Cell Disease")]
        NineZeroFive = 905,
        [Description("Shoulder Arterial Thrombosis")]
        NineZeroSix = 906,
        [Description("Finger Arterial Thrombosis")]
        NineZeroSeven = 907,
        [Description("Retrocalcaneal Bursitis")]
        NineZeroEight = 908,
        [Description("Achilles Bursitis")]
        NineZeroNine = 909,
        [Description("Lumbar Spine Fracture")]
        NineOneTwo = 912,
        [Description("Thoracic Spinal Stenosis")]
        NineOneThree = 913,
        [Description("Talus Avascular Necrosis")]
        NineOneFour = 914,
        [Description("Posterior Dislocation")]
        NineOneFive = 915,
        [Description("Heat Hyponatremia (Exertional)")]
        NineOneSix = 916,
        [Description("Elbow Subluxation")]
        NineOneSeven = 917,
        [Description("Iliopsoas/Sartorius Tear - Partial or Complete")]
        NineOneEight = 918,
        [Description("Hamstring Tendinitis")]
        NineTwoZero = 920,
        [Description("Iliotibial Band Friction Syndrome")]
        NineTwoOne = 921,
        [Description("Quadriceps Tendinitis")]
        NineTwoTwo = 922,
        [Description("Iliotibial Injuries/Pain (Not IT Band Friction Syndrome)")]
        NineTwoThree = 923,
        [Description("Ankle Subluxation")]
        NineTwoFive = 925,
        [Description("Musculotaneous Nerve Injury")]
        NineTwoSix = 926,
        [Description("Hip Subluxation")]
        NineTwoSeven = 927,
        [Description("Chicken Pox")]
        NineTwoEight = 928,
        [Description("Lumbosacral Degenerative Disc Disease")]
        NineTwoNine = 929,
        [Description("Wrist Extensor Tendons Tear - Partial or Complete")]
        NineThreeTwo = 932,
        [Description("Wrist Flexor Tendons Tear - Partial or Complete")]
        NineThreeThree = 933,
        [Description("Hip Contusion")]
        NineThreeFour = 934,
        [Description("Quadriceps Tendon Tear - Partial or Complete")]
        NineThreeFive = 935,
        [Description("Metacarpal Fracture")]
        NineThreeEight = 938,
        [Description("Knee Capsular Injury")]
        NineThreeNine = 939,
        [Description("Conjunctivitis")]
        NineFourZero = 940,
        [Description("External Rotators (Piriformis) Tear - Partial or Complete")]
        NineFourOne = 941,
        [Description("Shoulder Synovitis")]
        NineFourThree = 943,
        [Description("Shoulder Effusion")]
        NineFourFour = 944,
        [Description("Knee Subluxation")]
        NineFourFive = 945,
        [Description("Knee Dislocation")]
        NineFourSix = 946,
        [Description("Ankle Synovitis")]
        NineFourSeven = 947,
        [Description("Urinary Tract Infection (UTI)")]
        NineFourEight = 948,
        [Description("Radial Collateral Ligament (Thumb) Tear - Partial or Complete")]
        NineFourNine = 949,
        [Description("Food Poisoning")]
        NineFiveOne = 951,
        [Description("Appendicitis")]
        NineFiveThree = 953,
        [Description("Jaw (TMJ) Subluxation")]
        NineFiveFour = 954,
        [Description("Jaw (TMJ) Contusion")]
        NineFiveFive = 955,
        [Description("Ruptured Eardrum")]
        NineFiveSix = 956,
        [Description("Allergies")]
        NineFiveSeven = 957,
        [Description("Foot Tendinitis")]
        NineFiveEight = 958,
        [Description("Blood Clot")]
        NineFiveNine = 959,
        [Description("Metacarpophalangeal (MCP) Joint (Finger) Sprain - Partial or Complete")]
        NineSixZero = 960,
        [Description("z Other Throat Injury/Disorders")]
        NineSixTwo = 962,
        [Description("Testicular Contusion")]
        NineSixThree = 963,
        [Description("Nose Laceration")]
        NineSixFour = 964,
        [Description("Foot Articular Cartilage Injury")]
        NineSixFive = 965,
        [Description("Sty")]
        NineSixSix = 966,
        [Description("Sunburn")]
        NineSixSeven = 967,
        [Description("Neck Contusion")]
        NineSixEight = 968,
        [Description("Interphalangeal (IP) Joint (Thumb) Sprain - Partial or Complete")]
        NineSixNine = 969,
        [Description("Sesamoid Stress Fracture")]
        NineSevenZero = 970,
        [Description("Hypertrophic Cardiomyopathy")]
        NineSevenOne = 971,
        [Description("z Other Cardiomyopathy")]
        NineSevenTwo = 972,
        [Description("Dental Work (Crown, Root Canal, Extraction)")]
        NineSevenThree = 973,
        [Description("Allergic Reaction (Hives)")]
        NineSevenFour = 974,
        [Description("Soft Tissue Contusion")]
        NineSevenFive = 975,
        [Description("Eyelid Laceration")]
        NineSevenSix = 976,
        [Description("Stomach Virus (Nausea, Diarrhea or Vomitting)")]
        NineSevenSeven = 977,
        [Description("Melanoma")]
        NineSevenEight = 978,
        [Description("Gastroenteritis")]
        NineSevenNine = 979,
        [Description("Head Contusion (Not Face)")]
        NineEightZero = 980,
        [Description("Throat (Laryngeal) Contusion")]
        NineEightOne = 981,
        [Description("Hand/Finger Blister")]
        NineEightTwo = 982,
        [Description("Hemorrhoids")]
        NineEightThree = 983,
        [Description("Ingrown Nail")]
        NineEightFour = 984,
        [Description("Tibial Plateau Contusion")]
        NineEightSix = 986,
        [Description("Femoral Head Contusion")]
        NineEightSeven = 987,
        [Description("Mumps")]
        NineEightEight = 988,
        [Description("Vocal Cord Dysfunction")]
        NineEightNine = 989,
        [Description("Viral Meningitis")]
        NineNineZero = 990,
        [Description("Bacterial Meningitis")]
        NineNineOne = 991,
        [Description("Thyroid Cartilage Injury")]
        NineNineTwo = 992,
        [Description("Sickle Cell Trait")]
        NineNineThree = 993,
        [Description("Atrial Fibrillation")]
        NineNineFour = 994,
        [Description("Cheekbone Fracture")]
        NineNineFive = 995,
        [Description("Bacterial Illness (Non-Specific)")]
        NineNineSix = 996,
        [Description("Staph Infection (Non-MRSA)")]
        NineNineSeven = 997,
        /// <summary>
        /// From 1000 up, codes have four digits and member names have four digit words. A field,
        /// column or format sized for three digits cannot hold 1000 through 1090 without cutting
        /// off a digit.
        /// </summary>
        [Description("Hyperventilation")]
        OneZeroZeroZero = 1000,
        [Description("Hypoglycemia")]
        OneZeroZeroOne = 1001,
        [Description("Upper Back Contusion")]
        OneZeroZeroTwo = 1002,
        [Description("Abdominal Contusion")]
        OneZeroZeroThree = 1003,
        [Description("Upper Back Abrasion")]
        OneZeroZeroFour = 1004,
        [Description("Ear Abrasion")]
        OneZeroZeroFive = 1005,
        [Description("Volar Plate Avulsion/Fracture")]
        OneZeroZeroSix = 1006,
        [Description("Trigger Point")]
        OneZeroZeroSeven = 1007,
        [Description("Trapezius Spasm")]
        OneZeroZeroEight = 1008,
        [Description("Iliotibial Band (ITB) Tightness")]
        OneZeroZeroNine = 1009,
        [Description("Thoracic Dysfunction")]
        OneZeroOneZero = 1010,
        [Description("Femoral Bone Spur")]
        OneZeroOneOne = 1011,
        [Description("Tensor Fasciae Latae (TFL) Muscle Spasm")]
        OneZeroOneTwo = 1012,
        [Description("Tensor Fasciae Latae (TFL) Muscle Tear - Partial or Complete")]
        OneZeroOneThree = 1013,
        [Description("Elbow Tendonitis")]
        OneZeroOneFour = 1014,
        [Description("Swollen Retina")]
        OneZeroOneFive = 1015,
        [Description("Stress Reaction")]
        OneZeroOneSix = 1016,
        [Description("Sterno-Clavicular (SC) Joint Sprain - Partial or Complete")]
        OneZeroOneSeven = 1017,
        [Description("Spring Ligament Sprain - Partial or Complete")]
        OneZeroOneEight = 1018,
        [Description("Soleus Tendinosis")]
        OneZeroOneNine = 1019,
        [Description("Rhomboid Spasm")]
        OneZeroTwoZero = 1020,
        /// <summary>
        /// Values 1021 through 1023 have no member, so 1020 Rhomboid Spasm is followed directly by
        /// this code.
        /// </summary>
        [Description("Lung Contusion")]
        OneZeroTwoFour = 1024,
        [Description("Plantar Fascia Tear - Partial or Complete")]
        OneZeroTwoFive = 1025,
        [Description("Patella Femoral Pain Syndrome")]
        OneZeroTwoSix = 1026,
        [Description("Paraspinal Spasm")]
        OneZeroTwoSeven = 1027,
        [Description("Neuropraxia")]
        OneZeroTwoEight = 1028,
        [Description("Nerve Impingement")]
        OneZeroTwoNine = 1029,
        [Description("Shoulder Sprain - Partial or Complete")]
        OneZeroThreeZero = 1030,
        [Description("Metatarsal Arch Sprain - Partial or Complete")]
        OneZeroThreeOne = 1031,
        [Description("Medial Retinaculum Tear - Partial or Complete")]
        OneZeroThreeTwo = 1032,
        [Description("Medial Arch Sprain - Partial or Complete")]
        OneZeroThreeThree = 1033,
        [Description("Midfoot (Lisfranc) Fracture")]
        OneZeroThreeFour = 1034,
        [Description("Levator Scapulae Spasm")]
        OneZeroThreeFive = 1035,
        [Description("Lateral Retinaculum Tear - Partial or Complete")]
        OneZeroThreeSix = 1036,
        [Description("Interspinous Ligament Sprain")]
        OneZeroThreeSeven = 1037,
        [Description("Intersectional Syndrome")]
        OneZeroThreeEight = 1038,
        [Description("Interdigital Tissue Tear")]
        OneZeroThreeNine = 1039,
        [Description("Inflammation")]
        OneZeroFourZero = 1040,
        [Description("Illiotibial Band (IT Band) Injuries")]
        OneZeroFourOne = 1041,
        [Description("Hyphema")]
        OneZeroFourTwo = 1042,
        [Description("Elbow Hyperextension")]
        OneZeroFourThree = 1043,
        [Description("Knee Hyperextension")]
        OneZeroFourFour = 1044,
        [Description("Wrist Hyperextension")]
        OneZeroFourFive = 1045,
        [Description("Hip Spasm")]
        OneZeroFourSix = 1046,
        [Description("Hip Flexor Tear - Partial or Complete")]
        OneZeroFourEight = 1048,
        [Description("Hip Avulsion Fracture")]
        OneZeroFourNine = 1049,
        [Description("Hill-Sachs Lesion")]
        OneZeroFiveZero = 1050,
        [Description("Hip/Groin Bone Spur")]
        OneZeroFiveOne = 1051,
        [Description("Hand/Finger Hyperextension")]
        OneZeroFiveTwo = 1052,
        [Description("Knee Pain (Anterior, Medial, Lateral, Posterior)")]
        OneZeroFiveThree = 1053,
        [Description("Forearm Tear - Partial or Complete")]
        OneZeroFiveFour = 1054,
        [Description("Foot/Toe Osteoarthritis")]
        OneZeroFiveFive = 1055,
        [Description("Facet Dysfunction")]
        OneZeroFiveSix = 1056,
        [Description("Cysts (Unknown Origin)")]
        OneZeroFiveSeven = 1057,
        [Description("Meniscus Contusion")]
        OneZeroFiveNine = 1059,
        [Description("Clavicle Bone Bruise")]
        OneZeroSixZero = 1060,
        [Description("Central Slip Tear - Partial or Complete")]
        OneZeroSixOne = 1061,
        [Description("Central Cord Syndrome")]
        OneZeroSixTwo = 1062,
        /// <summary>
        /// Three consecutive codes, 1063, 1064 and 1065, carry the same text "Capsular Sprain" with
        /// no body part. A list that shows only labels gives three identical rows. Choosing by text
        /// cannot recover which code was meant, so selection has to keep the value.
        /// </summary>
        [Description("Capsular Sprain")]
        OneZeroSixThree = 1063,
        [Description("Capsular Sprain")]
        OneZeroSixFour = 1064,
        [Description("Capsular Sprain")]
        OneZeroSixFive = 1065,
        [Description("Bone Tumor")]
        OneZeroSixSix = 1066,
        /// <summary>
        /// "Bone Spur" with no region is the label of 1067, 1068 and 1070. Their neighbours 1069
        /// and 1071 to 1073 name a region, as do 1011 Femoral and 1051 Hip/Groin Bone Spur, and 536
        /// is Heel Spur. A search on "Bone Spur" returns all of these mixed together.
        /// </summary>
        [Description("Bone Spur")]
        OneZeroSixSeven = 1067,
        [Description("Bone Spur")]
        OneZeroSixEight = 1068,
        [Description("Foot/Toe Bone Spur")]
        OneZeroSixNine = 1069,
        [Description("Bone Spur")]
        OneZeroSevenZero = 1070,
        [Description("Cervical Bone Spur")]
        OneZeroSevenOne = 1071,
        [Description("Humeral Bone Spur")]
        OneZeroSevenTwo = 1072,
        [Description("Hand/Finger Bone Spur")]
        OneZeroSevenThree = 1073,
        [Description("Biceps Tendon Subluxation")]
        OneZeroSevenFour = 1074,
        [Description("Apophysitis of the Iliac Crest")]
        OneZeroSevenFive = 1075,
        [Description("Anterior Tibial Stress Syndrome")]
        OneZeroSevenSix = 1076,
        [Description("Anterior Humeral Head Bone Bruise")]
        OneZeroSevenSeven = 1077,
        [Description("Adductor Tendonitis")]
        OneZeroSevenEight = 1078,
        /// <summary>
        /// This repeats the exact label of 431. A reverse map filled by indexer assignment,
        /// dict[label] = value, in Enum.GetValues order keeps 1079 for this text. A first-match
        /// search keeps 431 instead, so the two lookup styles disagree on the same label.
        /// </summary>
        [Description("Achilles Tendon Tear - Partial or Complete")]
        OneZeroSevenNine = 1079,
        [Description("Abductor Muscle Tear - Partial or Complete")]
        OneZeroEightOne = 1081,
        [Description("Teeth Shifting")]
        OneZeroEightTwo = 1082,
        [Description("Tumor - Pituitary Gland")]
        OneZeroEightThree = 1083,
        [Description("Hip Labrum Tear")]
        OneZeroEightFour = 1084,
        [Description("Medial Patellofemoral Ligament Tear")]
        OneZeroEightFive = 1085,
        /// <summary>
        /// This is the highest value, and 1086 to 1089 between it and 1085 have no member. A new
        /// code needs a value that no member above already uses. Placing it at the end with a
        /// larger value keeps declaration order the same as Enum.GetValues order, which is
        /// ascending.
        /// </summary>
        [Description("COVID-19")]
        OneZeroNineZero = 1090,
    }
}
