/*
 * Mirrors a patient finder view as a flat model of settable properties filled from a
 * PatientFinderView. The constructor copies every value across unchanged, so the model adds no
 * lookups, formatting or defaults of its own. Each property carries a PropertyDescription label,
 * and the class derives from ModelBase and is marked with the TypeScriptCodeGen attribute.
 */
using System;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientFinderViewModel : ModelBase
    {
        /// <summary>
        /// Copies all 32 values one-to-one from the view with no checks; a null view throws a
        /// NullReferenceException at the first read, and null strings or nullable values pass
        /// through as null. No parameterless constructor is declared, so creating one in code
        /// requires a view.
        /// </summary>
        public PatientFinderViewModel(PatientFinderView view)
        {
            DisplayName = view.DisplayName;
            PatientId = view.PatientId;
            FirstName = view.FirstName;
            LastName = view.LastName;
            MiddleName = view.MiddleName;
            DateOfBirth = view.DateOfBirth;
            InstitutionId = view.InstitutionId;
            InstitutionEId = view.InstitutionEId;
            InstitutionIdMag = view.InstitutionIdMag;
            MRN = view.MRN;
            AKA = view.AKA;
            AddressLine1 = view.AddressLine1;
            AddressLine2 = view.AddressLine2;
            City = view.City;
            State = view.State;
            ZipCode = view.ZipCode;
            Phone1 = view.Phone1;
            Phone2 = view.Phone2;
            MatriculationDate = view.MatriculationDate;
            AcademicDivisionName = view.AcademicDivisionName;
            AcademicClass = view.AcademicClass;
            AcademicMajor = view.AcademicMajor;
            AcademicStatus = view.AcademicStatus;
            AcademicLevel = view.AcademicLevel;
            FullTimeIndicator = view.FullTimeIndicator;
            Gender = view.Gender;
            InternationalPatient = view.InternationalPatient;
            EmailAddress = view.EmailAddress;
            AddressDisplay = view.AddressDisplay;
            AccountCode = view.AccountCode;
            SSN = view.SSN;
            PatientRestricted = view.PatientRestricted;
        }

        /// <summary>
        /// The Label text is separate from the property name, so a label can be reworded without
        /// touching the constructor's mapping.
        /// </summary>
        [PropertyDescription(Label = @"Name")]
        public string DisplayName { get; set; }
        /// <summary>
        /// Nullable, so a view without a patient id yields null here rather than 0.
        /// </summary>
        [PropertyDescription(Label = @"Patient ID")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = @"First Name")]
        public string FirstName { get; set; }
        [PropertyDescription(Label = @"Last Name")]
        public string LastName { get; set; }
        [PropertyDescription(Label = @"Middle Name")]
        public string MiddleName { get; set; }
        /// <summary>
        /// Both dates here are nullable DateTime values copied as they are; no time-zone conversion
        /// or date-only trimming happens in this class.
        /// </summary>
        [PropertyDescription(Label = @"Birthdate")]
        public DateTime? DateOfBirth { get; set; }
        [PropertyDescription(Label = @"Institution Id")]
        public string InstitutionId { get; set; }
        [PropertyDescription(Label = @"Inst. EID")]
        public string InstitutionEId { get; set; }
        [PropertyDescription(Label = @"Institution MAG Id")]
        public string InstitutionIdMag { get; set; }
        [PropertyDescription(Label = @"MRN")]
        public string MRN { get; set; }
        [PropertyDescription(Label = @"AKA")]
        public string AKA { get; set; }
        [PropertyDescription(Label = @"Address 1")]
        public string AddressLine1 { get; set; }
        [PropertyDescription(Label = @"Address 2")]
        public string AddressLine2 { get; set; }
        [PropertyDescription(Label = @"City")]
        public string City { get; set; }
        [PropertyDescription(Label = @"State")]
        public string State { get; set; }
        [PropertyDescription(Label = @"Zip Code")]
        public string ZipCode { get; set; }
        [PropertyDescription(Label = @"Phone 1")]
        public string Phone1 { get; set; }
        [PropertyDescription(Label = @"Phone 2")]
        public string Phone2 { get; set; }
        [PropertyDescription(Label = @"Matriculation Date")]
        public DateTime? MatriculationDate { get; set; }
        [PropertyDescription(Label = @"Academic Division")]
        public string AcademicDivisionName { get; set; }
        [PropertyDescription(Label = @"Academic Class")]
        public string AcademicClass { get; set; }
        [PropertyDescription(Label = @"Academic Major")]
        public string AcademicMajor { get; set; }
        [PropertyDescription(Label = @"Academic Status")]
        public string AcademicStatus { get; set; }
        [PropertyDescription(Label = @"Academic Level")]
        public string AcademicLevel { get; set; }
        [PropertyDescription(Label = @"Full Time Indicator")]
        public string FullTimeIndicator { get; set; }
        [PropertyDescription(Label = @"Gender")]
        public string Gender { get; set; }
        /// <summary>
        /// Labeled Foreign although named InternationalPatient; as a bool? it has three states:
        /// true, false, or null when the view gives no value.
        /// </summary>
        [PropertyDescription(Label = @"Foreign")]
        public bool? InternationalPatient { get; set; }
        [PropertyDescription(Label = @"Email Address")]
        public string EmailAddress { get; set; }
        /// <summary>
        /// One combined address string copied from the view; it is not built here from
        /// AddressLine1, AddressLine2, City, State or ZipCode, so the two can differ if the view's
        /// values do.
        /// </summary>
        [PropertyDescription(Label = @"Patient Address")]
        public string AddressDisplay { get; set; }
        [PropertyDescription(Label = @"Account Code")]
        public string AccountCode { get; set; }
        [PropertyDescription(Label = @"SSN")]
        public string SSN { get; set; }
        /// <summary>
        /// Unlike InternationalPatient this bool is non-nullable, so it is always true or false,
        /// with false as the default before the constructor sets it.
        /// </summary>
        [PropertyDescription(Label = @"Restricted")]
        public bool PatientRestricted { get; set; }
    }
}
