/*
 * Lists immunization diseases, exposures and tuberculosis test kinds as labelled, numbered enums.
 * The three are independent, and the same name has different numbers in different enums. For
 * example, Rabies is 17 among diseases but 0 among exposures, so values must be matched by name,
 * not cast across.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data;

public enum ImmDisease
{
    [Description("Measles")] Measles,
    [Description("Mumps")] Mumps,
    [Description("Rubella")] Rubella,    
    [Description("Hepatitis A")] HepatitisA,
    [Description("Hepatitis B")] HepatitisB,
    [Description("Varicella")] Varicella,
    [Description("Meningococcal")] Meningococcal,
    [Description("HPV")] HPV,
    [Description("Influenza")] Influenza,
    [Description("H1N1")] HOneNOne,
    [Description("Inactivated Poliovirus")] InactivatedPoliovirus,
    [Description("Tetanus")] Tetanus,
    [Description("Diphtheria")] Diphtheria,
    [Description("Pertussis")] Pertussis,
    [Description("Tuberculosis")] Tuberculosis,
    [Description("Yellow Fever")] YellowFever,
    [Description("Typhoid")] Typhoid,
    [Description("Rabies")] Rabies,
    [Description("Japanese Encephalitis")] JapaneseEncephalitis,
    [Description("Anthrax")] Anthrax,
    [Description("Smallpox")] Smallpox,
    [Description("Pneumococcal")] Pneumococcal,
    [Description("Hib")] Hib,
    [Description("Rotavirus")] Rotavirus,
    /// <summary>
    /// The explicit 25 follows Rotavirus at 23, leaving 24 unnamed. Later members count on from it,
    /// so HepatitisC is 26, CustomOne is 28 and Chikungunya is 38.
    /// </summary>
    [Description("Herpes Zoster")] HerpesZoster = 25,
    [Description("Hepatitis C")] HepatitisC,
    [Description("Lyme Disease ")] LymeDisease,
    [Description("Custom 1")] CustomOne,
    [Description("Custom 2")] CustomTwo,
    [Description("Custom 3")] CustomThree,
    [Description("Custom 4")] CustomFour,
    [Description("Custom 5")] CustomFive,
    [Description("Meningococcal B")] MeningococcalB,
    [Description("Cholera")] Cholera,
    [Description("COVID-19")] COVID19,
    [Description("Mpox")] Monkeypox,
    [Description("RSV")] RSV,
    [Description("Chikungunya")] Chikungunya
}

/// <summary>
/// Numbered implicitly from 0. Appending keeps existing values; inserting shifts every member after
/// it.
/// </summary>
public enum ImmExposure
{
    [Description("Rabies")] Rabies,
    [Description("H1N1")] HOneNOne,
    [Description("COVID-19")] COVID19,
    [Description("Mpox")] Monkeypox,
    [Description("Varicella")] Varicella,
    [Description("Tuberculosis")] Tuberculosis
}

/// <summary>
/// Numbered from 1, so the default 0 names no test kind.
/// </summary>
public enum ImmTbInfoType
{
    [Description("Chest X-ray")] ChestXray = 1,
    [Description("INH Treatment")] INH = 2,
    [Description("PPD")] PPD = 3,
    [Description("QFT-G")] QFTG = 4,
    [Description("T-Spot")] TSpot = 5,
    [Description("Treatment")] Treatment = 6,
    [Description("MTB/RIF")] MTBRIF = 7
}
