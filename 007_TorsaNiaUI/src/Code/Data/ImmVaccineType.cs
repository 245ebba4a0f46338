/*
 * Enumerates the vaccine and immunization products the UI can name. Each member carries a
 * System.ComponentModel Description attribute whose text is built from a string constant on
 * TorsaNia.Shared.Resources.Immunization, so code that reads the attribute through reflection gets
 * that resource text instead of the member name. The integer values are pinned by a few explicit
 * assignments, and several ranges have no member. A member's number therefore comes from its
 * distance after the nearest explicit value, not from its overall position in the list. The enum
 * holds no logic of its own.
 */
using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// The underlying type is int by default. A member without an initializer takes the previous
/// member's value plus one. Inserting or removing a line between two explicit assignments therefore
/// renumbers every member after it, up to the next assignment. Appending at the very end leaves all
/// existing numbers unchanged.
/// </summary>
public enum ImmVaccineType
{
    /// <summary>
    /// Attribute arguments must be compile-time constants, so this interpolated string compiles
    /// only while Immunization.HepB is a const string; changing that member to a non-constant
    /// property would stop this line compiling. HepB has no initializer and is first, so its value
    /// is 0, which is also default(ImmVaccineType).
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.HepB}")]
    HepB,
    /// <summary>
    /// Setting HepAB to 2 leaves 1 without a member. Casting 1 to this enum still succeeds, but
    /// Enum.IsDefined reports false and the value has no Description to read.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.HepAB}")]
    HepAB = 2,
    /// <summary>
    /// Counting resumes from HepAB at 2, so HepA is 3, Mumps 4, Measles 5, and so on up to
    /// Diphtheria at 15.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.HepA}")]
    HepA,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Mumps}")]
    Mumps,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Measles}")]
    Measles,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Rubella}")]
    Rubella,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MMR}")]
    MMR,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Varicella}")]
    Varicella,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalMCV}")]
    MeningococcalMCV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HPV}")]
    HPV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Influenza}")]
    Influenza,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HOneNOne}")]
    HOneNOne,
    [Description($"{TorsaNia.Shared.Resources.Immunization.IPV}")]
    IPV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Tetanus}")]
    Tetanus,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Diphtheria}")]
    Diphtheria,
    // missing 16, 17
    [Description($"{TorsaNia.Shared.Resources.Immunization.YellowFever}")]
    YellowFever = 18,
    /// <summary>
    /// TyphoidOral follows YellowFever at 18, so it is 19. The members after it run Rabies 20,
    /// JapaneseEncephalitisJeVax 21, Anthrax 22, Smallpox 23, PCV 24, Rotavirus 25, Hib 26 and OPV
    /// 27.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.TyphoidOral}")]
    TyphoidOral,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Rabies}")]
    Rabies,
    [Description($"{TorsaNia.Shared.Resources.Immunization.JapaneseEncephalitisJeVax}")]
    JapaneseEncephalitisJeVax,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Anthrax}")]
    Anthrax,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Smallpox}")]
    Smallpox,
    [Description($"{TorsaNia.Shared.Resources.Immunization.PCV}")]
    PCV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Rotavirus}")]
    Rotavirus,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Hib}")]
    Hib,
    [Description($"{TorsaNia.Shared.Resources.Immunization.OPV}")]
    OPV,
    // missing 28
    [Description($"{TorsaNia.Shared.Resources.Immunization.BCG}")]
    BCG = 29,
    // missing 30, 31, 32, 33, 34, 35, 36, 37, 38, 39
    [Description($"{TorsaNia.Shared.Resources.Immunization.TyphoidViCPS}")]
    TyphoidViCPS = 40,

    /// <summary>
    /// Counting resumes from TyphoidViCPS at 40, so JapaneseEncephalitisIXIARO is 41, PPSV 42, Td
    /// 43 and TdapUnspecified 44.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.JapaneseEncephalitisIXIARO}")]
    JapaneseEncephalitisIXIARO,
    [Description($"{TorsaNia.Shared.Resources.Immunization.PPSV}")]
    PPSV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Td}")]
    Td,
    [Description($"{TorsaNia.Shared.Resources.Immunization.TdapUnspecified}")]
    TdapUnspecified,

    /// <summary>
    /// The implicit run continues with TdapAdacel at 45 and TdapBoostrix at 46, then DTaP 47, DTP
    /// 48, DT 49 and TIG 50.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.TdapAdacel}")]
    TdapAdacel,
    [Description($"{TorsaNia.Shared.Resources.Immunization.TdapBoostrix}")]
    TdapBoostrix,
    [Description($"{TorsaNia.Shared.Resources.Immunization.DTaP}")]
    DTaP,
    [Description($"{TorsaNia.Shared.Resources.Immunization.DTP}")]
    DTP,
    [Description($"{TorsaNia.Shared.Resources.Immunization.DT}")]
    DT,
    [Description($"{TorsaNia.Shared.Resources.Immunization.TIG}")]
    TIG,

    /// <summary>
    /// MeningococcalNOS is 51, the last value before the unassigned 52.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalNOS}")]
    MeningococcalNOS,
    // missing 52
    [Description($"{TorsaNia.Shared.Resources.Immunization.JapaneseEncephalitisNOS}")]
    JapaneseEncephalitisNOS = 53,

    /// <summary>
    /// Counting resumes from JapaneseEncephalitisNOS at 53, so DTaPHepBIPV is 54. From here to the
    /// end no value is pinned, so every later number depends on the exact order of the lines below.
    /// For example, COVID19Moderna is 79 and ChikungunyaNOS, the last member, is 118.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.DTaPHepBIPV}")]
    DTaPHepBIPV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.RubellaMumps}")]
    RubellaMumps,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeaslesRubella}")]
    MeaslesRubella,
    [Description($"{TorsaNia.Shared.Resources.Immunization.DTaPIPV}")]
    DTaPIPV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MMRV}")]
    MMRV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Zoster}")]
    Zoster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalMPSV}")]
    MeningococcalMPSV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Pertussis}")]
    Pertussis,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HDCV}")]
    HDCV,
    [Description($"{TorsaNia.Shared.Resources.Immunization.PCEC}")]
    PCEC,
    [Description($"{TorsaNia.Shared.Resources.Immunization.RIG}")]
    RIG,
    [Description($"{TorsaNia.Shared.Resources.Immunization.LymeDisease}")]
    LymeDisease,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalSerB}")]
    MeningococcalSerB,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenBC}")]
    MenBC,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenBFHbp}")]
    MenBFHbp,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HPVNine}")]
    HPVNine,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HPVTwo}")]
    HPVTwo,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HPVNOS}")]
    HPVNOS,
    [Description($"{TorsaNia.Shared.Resources.Immunization.HEPLISAVB}")]
    HEPLISAVB,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenBFHbpTwoDose}")]
    MenBFHbpTwoDose,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Vaxchora}")]
    Vaxchora,
    [Description($"{TorsaNia.Shared.Resources.Immunization.CholeraNOS}")]
    CholeraNOS,
    [Description($"{TorsaNia.Shared.Resources.Immunization.TyphoidNOS}")]
    TyphoidNOS,
    /// <summary>
    /// Covid19NOS2Dose is 77 and Covid19NOS1Dose is 78. The COVID19 members that follow start at 79
    /// with COVID19Moderna.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.Covid19NOS2Dose}")]
    Covid19NOS2Dose,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Covid19NOS1Dose}")]
    Covid19NOS1Dose,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Moderna}")]
    COVID19Moderna,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBioNTech}")]
    COVID19PfizerBioNTech,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19AstraZeneca}")]
    COVID19AstraZeneca,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19JanssenJohnsonJohnson}")]
    COVID19JanssenJohnsonJohnson,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Novavax}")]
    COVID19Novavax,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Sinopharm}")]
    COVID19Sinopharm,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Sinovac}")]
    COVID19Sinovac,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Sputnik}")]
    COVID19Sputnik,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Covishield}")]
    COVID19Covishield,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19CanSino}")]
    COVID19CanSino,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenQuadfi}")]
    MenQuadfi,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19SinopharmBIBP}")]
    COVID19SinopharmBIBP,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19Covaxin}")]
    COVID19Covaxin,
    /// <summary>
    /// The five booster members take 92 through 96, from COVID19PfizerBioNTechBooster to
    /// COVID19JanssenJohnsonJBooster.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBioNTechBooster}")]
    COVID19PfizerBioNTechBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19ModernaBooster}")]
    COVID19ModernaBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19NOSBooster}")]
    COVID19NOSBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19AstraZenecaBooster}")]
    COVID19AstraZenecaBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19JanssenJohnsonJBooster}")]
    COVID19JanssenJohnsonJBooster,

    /// <summary>
    /// JYNNEOS is 97 and ACAM2000 98, so COVID19ModernaBvtBooster lands on 99 and
    /// COVID19PfizerBioBvtBooster on 100.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.JYNNEOS}")]
    JYNNEOS,
    [Description($"{TorsaNia.Shared.Resources.Immunization.ACAM2000}")]
    ACAM2000,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19ModernaBvtBooster}")]
    COVID19ModernaBvtBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBioBvtBooster}")]              
    COVID19PfizerBioBvtBooster,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalMenomune}")]
    MeningococcalMenomune,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalMenactra}")]
    MeningococcalMenactra,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MeningococcalMenveo}")]
    MeningococcalMenveo,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Abrysvo}")]
    Abrysvo,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Arexvy}")]
    Arexvy,
    [Description($"{TorsaNia.Shared.Resources.Immunization.Beyfortus}")]
    Beyfortus,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBioMonovalent}")]
    COVID19PfizerBioMonovalent,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19ModernaMonovalent}")]
    COVID19ModernaMonovalent,
    /// <summary>
    /// The space before the comma is only whitespace. It changes neither the member name nor its
    /// value of 109.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBio2324Formula}")]
    COVID19PfizerBio2324Formula ,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19PfizerBio2324COMIRNATY}")]
    COVID19PfizerBio2324COMIRNATY,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19ModernaSpikevax}")]
    COVID19ModernaSpikevax,
    [Description($"{TorsaNia.Shared.Resources.Immunization.COVID19NOSMonovalent}")]
    COVID19NOSMonovalent,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenACWYMenBFHbpPenbraya}")]
    MenACWYMenBFHbpPenbraya,
    [Description($"{TorsaNia.Shared.Resources.Immunization.RSVNOS}")]
    RSVNOS,
    [Description($"{TorsaNia.Shared.Resources.Immunization.MenACWYMenBPenmenvy}")]
    MenACWYMenBPenmenvy,
    [Description($"{TorsaNia.Shared.Resources.Immunization.ChikungunyaIxchiq}")]
    ChikungunyaIxchiq,
    [Description($"{TorsaNia.Shared.Resources.Immunization.ChikungunyaVimkunya}")]
    ChikungunyaVimkunya,
    /// <summary>
    /// ChikungunyaNOS holds the highest value, 118. C# allows the trailing comma after the last
    /// enum member.
    /// </summary>
    [Description($"{TorsaNia.Shared.Resources.Immunization.ChikungunyaNOS}")]
    ChikungunyaNOS,
}
