using System.ComponentModel;
using TorsaNia.Shared.Resources;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Stored numbers are fixed, so never reorder, insert between or renumber members; add new vaccines
/// only at the end. Unassigned numbers are deliberate gaps, so their old values are not reused.
/// Each Description needs a compile-time constant string.
/// </summary>
public enum ImmVaccineType
{
    /// <summary>
    /// HepB has no explicit value and so is stored as 0, which is also default(ImmVaccineType).
    /// </summary>
    [Description($"{Immunization.HepB}")]
    HepB,
    /// <summary>
    /// The explicit 2 leaves 1 unused, and every member after it counts on from here: HepA is 3,
    /// Mumps 4, through Diphtheria at 15.
    /// </summary>
    [Description($"{Immunization.HepAB}")]
    HepAB = 2,
    [Description($"{Immunization.HepA}")]
    HepA,
    [Description($"{Immunization.Mumps}")]
    Mumps,
    [Description($"{Immunization.Measles}")]
    Measles,
    [Description($"{Immunization.Rubella}")]
    Rubella,
    [Description($"{Immunization.MMR}")]
    MMR,
    [Description($"{Immunization.Varicella}")]
    Varicella,
    [Description($"{Immunization.MeningococcalMCV}")]
    MeningococcalMCV,
    [Description($"{Immunization.HPV}")]
    HPV,
    [Description($"{Immunization.Influenza}")]
    Influenza,
    [Description($"{Immunization.HOneNOne}")]
    HOneNOne,
    [Description($"{Immunization.IPV}")]
    IPV,
    [Description($"{Immunization.Tetanus}")]
    Tetanus,
    [Description($"{Immunization.Diphtheria}")]
    Diphtheria,
    // missing 16, 17
    [Description($"{Immunization.YellowFever}")]
    YellowFever = 18,
    /// <summary>
    /// The explicit 18 above skips 16 and 17; counting resumes from YellowFever, so TyphoidOral is
    /// 19, Rabies 20 and OPV 27.
    /// </summary>
    [Description($"{Immunization.TyphoidOral}")]
    TyphoidOral,
    [Description($"{Immunization.Rabies}")]
    Rabies,
    [Description($"{Immunization.JapaneseEncephalitisJeVax}")]
    JapaneseEncephalitisJeVax,
    [Description($"{Immunization.Anthrax}")]
    Anthrax,
    [Description($"{Immunization.Smallpox}")]
    Smallpox,
    [Description($"{Immunization.PCV}")]
    PCV,
    [Description($"{Immunization.Rotavirus}")]
    Rotavirus,
    [Description($"{Immunization.Hib}")]
    Hib,
    [Description($"{Immunization.OPV}")]
    OPV,
    // missing 28
    [Description($"{Immunization.BCG}")]
    BCG = 29,
    // missing 30, 31, 32, 33, 34, 35, 36, 37, 38, 39
    [Description($"{Immunization.TyphoidViCPS}")]
    TyphoidViCPS = 40,

    /// <summary>
    /// Counting resumes from 40 after the skipped 30 to 39, so this is 41, PPSV 42 and Td 43.
    /// </summary>
    [Description($"{Immunization.JapaneseEncephalitisIXIARO}")]
    JapaneseEncephalitisIXIARO,
    [Description($"{Immunization.PPSV}")]
    PPSV,
    [Description($"{Immunization.Td}")]
    Td,
    [Description($"{Immunization.TdapUnspecified}")]
    TdapUnspecified,

    /// <summary>
    /// TdapAdacel is 45 and TdapBoostrix 46, following TdapUnspecified at 44.
    /// </summary>
    [Description($"{Immunization.TdapAdacel}")]
    TdapAdacel,
    [Description($"{Immunization.TdapBoostrix}")]
    TdapBoostrix,
    [Description($"{Immunization.DTaP}")]
    DTaP,
    [Description($"{Immunization.DTP}")]
    DTP,
    [Description($"{Immunization.DT}")]
    DT,
    [Description($"{Immunization.TIG}")]
    TIG,

    /// <summary>
    /// MeningococcalNOS is 51; DTaP is 47, DTP 48, DT 49 and TIG 50.
    /// </summary>
    [Description($"{Immunization.MeningococcalNOS}")]
    MeningococcalNOS,
    // missing 52
    [Description($"{Immunization.JapaneseEncephalitisNOS}")]
    JapaneseEncephalitisNOS = 53,

    /// <summary>
    /// Counting resumes from the explicit 53, so DTaPHepBIPV is 54; only 52 in this range is
    /// unassigned.
    /// </summary>
    [Description($"{Immunization.DTaPHepBIPV}")]
    DTaPHepBIPV,
    [Description($"{Immunization.RubellaMumps}")]
    RubellaMumps,
    [Description($"{Immunization.MeaslesRubella}")]
    MeaslesRubella,
    [Description($"{Immunization.DTaPIPV}")]
    DTaPIPV,
    [Description($"{Immunization.MMRV}")]
    MMRV,
    [Description($"{Immunization.Zoster}")]
    Zoster,
    [Description($"{Immunization.MeningococcalMPSV}")]
    MeningococcalMPSV,
    [Description($"{Immunization.Pertussis}")]
    Pertussis,
    [Description($"{Immunization.HDCV}")]
    HDCV,
    [Description($"{Immunization.PCEC}")]
    PCEC,
    [Description($"{Immunization.RIG}")]
    RIG,
    [Description($"{Immunization.LymeDisease}")]
    LymeDisease,
    [Description($"{Immunization.MeningococcalSerB}")]
    MeningococcalSerB,
    [Description($"{Immunization.MenBC}")]
    MenBC,
    [Description($"{Immunization.MenBFHbp}")]
    MenBFHbp,
    [Description($"{Immunization.HPVNine}")]
    HPVNine,
    [Description($"{Immunization.HPVTwo}")]
    HPVTwo,
    [Description($"{Immunization.HPVNOS}")]
    HPVNOS,
    [Description($"{Immunization.HEPLISAVB}")]
    HEPLISAVB,
    [Description($"{Immunization.MenBFHbpTwoDose}")]
    MenBFHbpTwoDose,
    [Description($"{Immunization.Vaxchora}")]
    Vaxchora,
    [Description($"{Immunization.CholeraNOS}")]
    CholeraNOS,
    [Description($"{Immunization.TyphoidNOS}")]
    TyphoidNOS,
    [Description($"{Immunization.Covid19NOS2Dose}")]
    Covid19NOS2Dose,
    [Description($"{Immunization.Covid19NOS1Dose}")]
    Covid19NOS1Dose,
    [Description($"{Immunization.COVID19Moderna}")]
    COVID19Moderna,
    [Description($"{Immunization.COVID19PfizerBioNTech}")]
    COVID19PfizerBioNTech,
    [Description($"{Immunization.COVID19AstraZeneca}")]
    COVID19AstraZeneca,
    [Description($"{Immunization.COVID19JanssenJohnsonJohnson}")]
    COVID19JanssenJohnsonJohnson,
    [Description($"{Immunization.COVID19Novavax}")]
    COVID19Novavax,
    [Description($"{Immunization.COVID19Sinopharm}")]
    COVID19Sinopharm,
    [Description($"{Immunization.COVID19Sinovac}")]
    COVID19Sinovac,
    [Description($"{Immunization.COVID19Sputnik}")]
    COVID19Sputnik,
    [Description($"{Immunization.COVID19Covishield}")]
    COVID19Covishield,
    [Description($"{Immunization.COVID19CanSino}")]
    COVID19CanSino,
    [Description($"{Immunization.MenQuadfi}")]
    MenQuadfi,
    [Description($"{Immunization.COVID19SinopharmBIBP}")]
    COVID19SinopharmBIBP,
    [Description($"{Immunization.COVID19Covaxin}")]
    COVID19Covaxin,
    [Description($"{Immunization.COVID19PfizerBioNTechBooster}")]
    COVID19PfizerBioNTechBooster,
    [Description($"{Immunization.COVID19ModernaBooster}")]
    COVID19ModernaBooster,
    [Description($"{Immunization.COVID19NOSBooster}")]
    COVID19NOSBooster,
    [Description($"{Immunization.COVID19AstraZenecaBooster}")]
    COVID19AstraZenecaBooster,
    [Description($"{Immunization.COVID19JanssenJohnsonJBooster}")]
    COVID19JanssenJohnsonJBooster,

    /// <summary>
    /// Members from here on still take implicit consecutive numbers, so a new entry must go after
    /// the last one.
    /// </summary>
    [Description($"{Immunization.JYNNEOS}")]
    JYNNEOS,
    [Description($"{Immunization.ACAM2000}")]
    ACAM2000,
    [Description($"{Immunization.COVID19ModernaBvtBooster}")]
    COVID19ModernaBvtBooster,
    [Description($"{Immunization.COVID19PfizerBioBvtBooster}")]              
    COVID19PfizerBioBvtBooster,
    [Description($"{Immunization.MeningococcalMenomune}")]
    MeningococcalMenomune,
    [Description($"{Immunization.MeningococcalMenactra}")]
    MeningococcalMenactra,
    [Description($"{Immunization.MeningococcalMenveo}")]
    MeningococcalMenveo,
    [Description($"{Immunization.Abrysvo}")]
    Abrysvo,
    [Description($"{Immunization.Arexvy}")]
    Arexvy,
    [Description($"{Immunization.Beyfortus}")]
    Beyfortus,
    [Description($"{Immunization.COVID19PfizerBioMonovalent}")]
    COVID19PfizerBioMonovalent,
    [Description($"{Immunization.COVID19ModernaMonovalent}")]
    COVID19ModernaMonovalent,
    [Description($"{Immunization.COVID19PfizerBio2324Formula}")]
    COVID19PfizerBio2324Formula ,
    [Description($"{Immunization.COVID19PfizerBio2324COMIRNATY}")]
    COVID19PfizerBio2324COMIRNATY,
    [Description($"{Immunization.COVID19ModernaSpikevax}")]
    COVID19ModernaSpikevax,
    [Description($"{Immunization.COVID19NOSMonovalent}")]
    COVID19NOSMonovalent,
    [Description($"{Immunization.MenACWYMenBFHbpPenbraya}")]
    MenACWYMenBFHbpPenbraya,
    [Description($"{Immunization.RSVNOS}")]
    RSVNOS,
    [Description($"{Immunization.MenACWYMenBPenmenvy}")]
    MenACWYMenBPenmenvy,
    [Description($"{Immunization.ChikungunyaIxchiq}")]
    ChikungunyaIxchiq,
    [Description($"{Immunization.ChikungunyaVimkunya}")]
    ChikungunyaVimkunya,
    [Description($"{Immunization.ChikungunyaNOS}")]
    ChikungunyaNOS,
}
