// Stand-in for the framework's patient record (PATIENT).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT", FriendlyName = "Patient")]
    public partial class PatientBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ACCOUNT_CODE_ID", Label = "Account Code")] public int? PatientAccountCodeId { get; set; }
        public string DisplayName => string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;
        public int? Age => DateOfBirth == null ? (int?)null : DateTime.Today.Year - DateOfBirth.Value.Year - (DateTime.Today.DayOfYear < DateOfBirth.Value.DayOfYear ? 1 : 0);
        [PropertyDescription(FieldName = "PCP", Label = "PCP")] public int? Pcp { get; set; }
        [PropertyDescription(FieldName = "MH_PCP", Label = "MH PCP")] public int? MhPcp { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_LANGUAGE_ID", Label = "Preferred Language")] public int? PreferredLanguageId { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_LANGUAGE", Label = "Preferred Language")] public string PreferredLanguage { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_GENDER_ID", Label = "Preferred Gender")] public int? PreferredGenderId { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_GENDER", Label = "Preferred Gender")] public string PreferredGender { get; set; }
        [PropertyDescription(FieldName = "PREFERRED_PRONOUNS", Label = "Preferred Pronouns")] public string PreferredPronouns { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Required = true, MaxLength = 30, Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", MaxLength = 30, Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", MaxLength = 30, Label = "Middle Name")] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "AKA", MaxLength = 60, Label = "AKA")] public string Aka { get; set; }
        [PropertyDescription(FieldName = "NAME_SUFFIX", Label = "Suffix")] public NameSuffix? NameSuffix { get; set; }
        [PropertyDescription(FieldName = "NAME_PREFIX", Label = "Prefix")] public NamePrefix? NamePrefix { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_BIRTH", Label = "DOB")] public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(FieldName = "GENDER", Label = "Gender")] public Gender? Gender { get; set; }
        [PropertyDescription(FieldName = "SSN", MaxLength = 9, Label = "SSN")] public string Ssn { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID", MaxLength = 20, Label = "Inst. ID")] public string Institutionid { get; set; }
        [PropertyDescription(FieldName = "BURSAR_ID", MaxLength = 20, Label = "Bursar ID")] public string BursarId { get; set; }
        [PropertyDescription(FieldName = "INSTITUTUIONEID", MaxLength = 20, Label = "Inst. EID")] public string Institutuioneid { get; set; }
        [PropertyDescription(FieldName = "MARITAL_STATUS", Label = "Marital Stat.")] public MaritalStatus? MaritalStatus { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONID_MAG", MaxLength = 20, Label = "Inst. MAG")] public string InstitutionidMag { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 60, Label = "Email")] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "COUNTRY_OF_ORIGIN_ID", Label = "Country")] public int? CountryOfOriginId { get; set; }
        [PropertyDescription(FieldName = "VETERAN", Label = "Veteran")] public bool? Veteran { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_DEATH", Label = "DOD")] public DateTime? DateOfDeath { get; set; }
        [PropertyDescription(FieldName = "INACTIVE_DATE", Label = "Inactive Dt.")] public DateTime? InactiveDate { get; set; }
        [PropertyDescription(FieldName = "MATRICULATION_DATE", Label = "Matric. Dt.")] public DateTime? MatriculationDate { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_CLASS", MaxLength = 100, Label = "Class")] public string AcademicClass { get; set; }
        [PropertyDescription(FieldName = "CREDIT_HOURS", Label = "Credit Hours")] public decimal? CreditHours { get; set; }
        [PropertyDescription(FieldName = "NUMBER_COURSES", Label = "# of Courses")] public decimal? NumberCourses { get; set; }
        [PropertyDescription(FieldName = "NCAA_CODE", MaxLength = 20, Label = "NCAA Code")] public string NcaaCode { get; set; }
        [PropertyDescription(FieldName = "RESIDENCE_STATUS_ID", Label = "Res. Stat.")] public int? ResidenceStatusId { get; set; }
        [PropertyDescription(FieldName = "ENTRY_TERM", MaxLength = 20, Label = "Entry Term")] public string EntryTerm { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_DIVISION_ID", Label = "Division")] public int? AcademicDivisionId { get; set; }
        [PropertyDescription(FieldName = "GPA", Label = "GPA")] public decimal? Gpa { get; set; }
        [PropertyDescription(FieldName = "WITHDRAWAL_DATE", Label = "Withdrawal Dt.")] public DateTime? WithdrawalDate { get; set; }
        [PropertyDescription(FieldName = "FULL_TIME_INDICATOR", Label = "FT Indicator")] public FullTime? FullTimeIndicator { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_MAJOR", MaxLength = 100, Label = "Major")] public string AcademicMajor { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_STATUS", MaxLength = 100, Label = "Status")] public string AcademicStatus { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_LEVEL", MaxLength = 100, Label = "Level")] public string AcademicLevel { get; set; }
        [PropertyDescription(FieldName = "ACADEMIC_SCHOOL_ID", Label = "School")] public int? AcademicSchoolId { get; set; }
        [PropertyDescription(FieldName = "RECORD_RELEASE", Label = "Record Release")] public bool? RecordRelease { get; set; }
        [PropertyDescription(FieldName = "RESTRICT_ACCESS", Label = "Restricted Access")] public bool? RestrictAccess { get; set; }
        [PropertyDescription(FieldName = "BURSAR_HOLD", Label = "Bursar Hold")] public bool? BursarHold { get; set; }
        [PropertyDescription(FieldName = "FAMILY_PHYSICIAN", MaxLength = 60, Label = "Family Dr.")] public string FamilyPhysician { get; set; }
        [PropertyDescription(FieldName = "FAMILY_PHYSICIAN_PHONE", MaxLength = 20, Label = "Family Dr. Phone")] public string FamilyPhysicianPhone { get; set; }
        [PropertyDescription(FieldName = "INTERNATIONAL_PATIENT", Label = "International")] public bool? InternationalPatient { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ETHNICITY_ID", Label = "Ethnicity")] public int? EthnicityId { get; set; }
        [PropertyDescription(FieldName = "MRN", MaxLength = 40, Label = "MRN")] public string Mrn { get; set; }
        [PropertyDescription(FieldName = "EMAIL_CONSENT_DATE", Label = "Email Consent")] public DateTime? EmailConsentDate { get; set; }
        [PropertyDescription(FieldName = "FINANCIAL_HOLD", Label = "Financial Hold")] public bool? FinancialHold { get; set; }
        [PropertyDescription(FieldName = "PRIVACY_FORM", Label = "Privacy Form")] public PrivacyFormSignedState? PrivacyForm { get; set; }
        [PropertyDescription(FieldName = "PREGNANT", Label = "Pregnant")] public bool? Pregnant { get; set; }
        [PropertyDescription(FieldName = "BREASTFEEDING", Label = "Breastfeeding")] public bool? Breastfeeding { get; set; }
        [PropertyDescription(FieldName = "DENY_PORTAL_ACCESS", Label = "Deny Portal Access")] public bool? DenyPortalAccess { get; set; }
        [PropertyDescription(FieldName = "SMS_NOTIFICATIONS", Label = "SMS Notifications")] public bool? SmsNotifications { get; set; }
        [PropertyDescription(FieldName = "PICTURE_URL", MaxLength = 200, Label = "Picture URL")] public string PictureUrl { get; set; }
        [PropertyDescription(FieldName = "SEXUAL_ORIENTATION_ID", Label = "Sexual Orientation")] public int? SexualOrientationId { get; set; }
        [PropertyDescription(FieldName = "CELL_PHONE", MaxLength = 20, Label = "Cell Phone")] public string CellPhone { get; set; }
        [PropertyDescription(FieldName = "CLASS_YEAR", Label = "CLASS_YEAR")] public DranelixClassYear? ClassYear { get; set; }
        [PropertyDescription(FieldName = "PICTURE")] public byte[] Picture { get; set; }
        public PatientAllergies AllPatientAllergies => Children<PatientAllergyBLL, PatientAllergies>("PATIENT_ID");
        public PatientOutsideMedications AllPatientOutsideMedications => Children<PatientOutsideMedicationBLL, PatientOutsideMedications>("PATIENT_ID");
        public BindingListCachedDelete<ImmTBInfoBLL> AllTBInfo => Children<ImmTBInfoBLL>("PATIENT_ID");
        public BindingListCachedDelete<PatientSportBLL> AllPatientSports => Children<PatientSportBLL>("PATIENT_ID");
        public BindingListCachedDelete<ImmTiterBLL> AllImmTiters => Children<ImmTiterBLL>("PATIENT_ID");
        public BindingListCachedDelete<ImmExposureBLL> AllImmExposurses => Children<ImmExposureBLL>("PATIENT_ID");
        public BindingListCachedDelete<ImmExemptionBLL> AllImmExemptions => Children<ImmExemptionBLL>("PATIENT_ID");
        public BindingListCachedDelete<ImmDiseaseIncidenceBLL> AllImmDiseaseIncidences => Children<ImmDiseaseIncidenceBLL>("PATIENT_ID");
        public BindingListCachedDelete<PatientEligibilityBLL> Eligibilities => Children<PatientEligibilityBLL>("PATIENT_ID");

        /// <summary>The columns of the properties the callers name.</summary>
        public static class FieldNames
        {
            public const string LastName = "LAST_NAME";
            public const string FirstName = "FIRST_NAME";
        }
    }
}

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>A record of one patient.</summary>
    public interface IPatientEntity
    {
        int? PatientId { get; }
    }
}
