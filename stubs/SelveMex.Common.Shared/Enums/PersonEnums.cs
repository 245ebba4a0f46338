// Stand-in for the framework's name and gender enums; members and values as the UI's Code/Data holds them.
using System.ComponentModel;

namespace SelveMex.Common.Shared.Enums
{
    public enum NamePrefix
    {
        [Description("Mr.")]
        Mr = 0,
        [Description("Mrs.")]
        Mrs,
        [Description("Ms.")]
        Ms,
        [Description("Miss")]
        Miss,
        [Description("Dr.")]
        Dr,
        [Description("Fr.")]
        Father,
        [Description("Sr.")]
        Sister
    }

    public enum NameSuffix
    {
        [Description("I")]
        I,
        [Description("II")]
        II,
        [Description("III")]
        III,
        [Description("IV")]
        IV,
        [Description("V")]
        V,
        [Description("Jr.")]
        Jr,
        [Description("Sr.")]
        Sr,
        [Description("MD")]
        MD,
        [Description("D.O.")]
        DO,
        [Description("D.P.M.")]
        DPM,
        [Description("D.C.")]
        DC,
        [Description("Ph.D.")]
        PHD,
        [Description("M.S.W.")]
        MSW,
        [Description("RD")]
        RD,
        [Description("RN")]
        RN,
        [Description("RNP")]
        RNP,
        [Description("RPH")]
        RPH,
        [Description("PA")]
        PA,
        [Description("LCSW")]
        LCSW,
        [Description("LPN")]
        LPN,
        [Description("OD")]
        OD,
        [Description("ANP")]
        ANP,
        [Description("ARNP")]
        ARNP,
        [Description("CFNP")]
        CFNP,
        [Description("CHES")]
        CHES,
        [Description("CMA")]
        CMA,
        [Description("CNS")]
        CNS,
        [Description("DPT")]
        DPT,
        [Description("DMD")]
        DMD,
        [Description("FNP")]
        FNP,
        [Description("Psy.D.")]
        PsyD,
        [Description("Ed.D.")]
        EdD,
        [Description("M.Ed.")]
        MEd,
        [Description("Ed.S.")]
        EdS,
        [Description("DDS")]
        DDS=35,
        [Description("ND")]
        ND,
        [Description("PA-C")]
        PAC,
        [Description("PharmD")]
        PharmD,
        [Description("DSW")]
        DSW,
        [Description("NMD")]
        NMD,
        [Description("APNP")]
        APNP,
        [Description("MFT")]
        MFT,
        [Description("APRN")]
        APRN,
        [Description("PMHNP")]
        PMHNP,
        [Description("WHNP")]
        WHNP,
        [Description("BA")]
        BA,
        [Description("BS")]
        BS,
        [Description("NP")]
        NP,
        [Description("MS")]
        MS,
        [Description("PT")]
        PT,
        [Description("MA")]
        MA,
        [Description("BSW")]
        BSW,
        [Description("LPC")]
        LPC,
        [Description("LAC")]
        LAC,
        [Description("RDH")]
        RDH,
        [Description("BSN")]
        BSN =57,
        [Description("CMT")]
        CMT,
        [Description("DNP ")]
        DNP,
        [Description("LCPC")]
        LCPC,
        [Description("CRNP")]
        CRNP,
        [Description("ACNP")]
        ACNP,
        [Description("PsyD Postdoctoral Trainee")]
        PsyDPostdoctoralTrainee,
        [Description("MPT")]
        MPT,
        [Description("MSPT")]
        MSPT,
        [Description("Post Doctoral Trainee")]
        PDT,
        [Description("LSW")]
        LSW,
        [Description("CPNP")]
        CPNP,
        [Description("AGNP-C")]
        AGNPC,
        [Description("ATC")]
        ATC,
        [Description("CNM")]
        CNM,
        [Description("FNP, PMHNP")]
        FNPPMHNP,
        [Description("RD, LD, CDE")]
        RDLDCDE,
        [Description("NP, Student")]
        NPStudent,
        [Description("LD")]
        LD,
        [Description("CDE")]
        CDE,
        [Description("LMT")]
        LMT,
        [Description("Psych ARNP")]
        PsychARNP,
        [Description("LICSW")]
        LICSW,
        [Description("MS, ATC")]
        MSATC,
        [Description("RN-BSN")]
        RNBSN,
        [Description("RN, FNP-BC")]
        RBFNPBC,
        [Description("LP")]
        LP,
        [Description("LPCC")]
        LPCC,
        [Description("LMFT")]
        LMFT,
        [Description("LMHC")]
        LMHC,
        [Description("MSN, RN")]
        MSNRN1,
        [Description("MSN-RN")]
        MSNRN2,
        [Description("AMFT")]
        AMFT,
        [Description("LAMFT")]
        LAMFT,
        [Description("LCSW-C")]
        LCSWC,
        [Description("MS, LAT, ATC")]
        MSLATATC,
        [Description("LMSW")]
        LMSW,
        [Description("LCSW-R")]
        LCSWR,
        [Description("VII")]
        VII,
        [Description("VI")]
        VI,
        [Description("RN, PHN")]
        RNPHN,
        [Description("Program Assistant")]
        ProgramAssistant,
        [Description("FNP-BC")]
        FNPBC,
        [Description("CWP")]
        CWP,
        [Description("LPCC-S")]
        LPCCS,
        [Description("ABPP")]
        ABPP,
        [Description("Psy.D., ABPP")]
        PsyDABPP,
        [Description("Ph.D., ABPP")]
        PhDABPP,
        [Description("MA Intern")]
        MAIntern
    }

    public enum UserGender
    {
        [Description ("Male")]	Male = 0,
        [Description ("Female")]	Female = 1
    }
}
