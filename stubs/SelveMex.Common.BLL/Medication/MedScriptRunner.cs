// Stand-in for the framework's prescription script engine and signer: a medication becomes the new-prescription message sent to a pharmacy (its payload), and the prescriber's signature is its digest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces.Transform.Med;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using NcpdpAddress = SelveMex.Common.Shared.Interfaces.NCPDP2017071.AddressType;

namespace SelveMex.Common.BLL.Interfaces.Transform.Med
{
    /// <summary>What the script made of a medication: the message, or why it could not (the script failed, or the data is not enough).</summary>
    public class MedScriptResult
    {
        public string Payload { get; set; }
        public string ScriptError { get; set; }
        public int ErrorLine { get; set; }
        public List<string> LogicErrors { get; } = new List<string>();
    }
}

namespace SelveMex.Common.BLL.Medication
{
    /// <summary>Makes the new-prescription message of a medication: its patient, prescriber, pharmacy and drug.</summary>
    public class MedScriptRunner
    {
        private readonly IEntityFinder finder;

        public MedScriptRunner(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public MedScriptResult Run(TransBLL trans, MedicationBLL med, EncounterBLL encounter)
        {
            var result = new MedScriptResult();
            PatientBLL patient = med.PatientId.HasValue ? finder.SafeLoad<PatientBLL>(med.PatientId.Value) : encounter?.Patient;
            DravivelUserBLL prescriber = med.PrescribingProviderId.HasValue ? finder.SafeLoad<DravivelUserBLL>(med.PrescribingProviderId.Value) : null;
            OutsidePharmacyBLL pharmacy = med.OutsidePharmacyId.HasValue ? finder.SafeLoad<OutsidePharmacyBLL>(med.OutsidePharmacyId.Value) : null;
            if (patient == null)
                result.LogicErrors.Add("The medication has no patient.");
            else if (!patient.DateOfBirth.HasValue)
                result.LogicErrors.Add("The patient's date of birth is required.");
            if (prescriber == null)
                result.LogicErrors.Add("A prescribing provider is required.");
            if (pharmacy == null)
                result.LogicErrors.Add("A pharmacy is required.");
            if (string.IsNullOrWhiteSpace(med.Sig))
                result.LogicErrors.Add("A sig is required.");
            if (!med.Quantity.HasValue || med.Quantity <= 0)
                result.LogicErrors.Add("A quantity is required.");
            if (result.LogicErrors.Count > 0)
                return result;
            PatientAddressBLL address = patient.PrimaryAddress;
            var msg = new NewRxMessage
            {
                Header = new HeaderType { MessageID = Guid.NewGuid().ToString("N"), SentTime = DateTime.Now },
                Patient = new PatientFullAbstract
                {
                    Name = new NameType { LastName = patient.LastName, FirstName = patient.FirstName },
                    Gender = patient.Gender?.ToString(),
                    DateOfBirth = new DateType { Item = patient.DateOfBirth.Value },
                    Address = address == null ? new NcpdpAddress() : new NcpdpAddress
                    {
                        AddressLine1 = address.AddressLine1, AddressLine2 = address.AddressLine2, City = address.City,
                        StateProvince = address.StateAbbreviation, PostalCode = address.ZipCode
                    },
                    CommunicationNumbers = new CommunicationNumbersType { PrimaryTelephone = new PhoneType { Number = address?.Phone1 ?? patient.CellPhone } },
                },
                Prescriber = new HistoryPrescriber
                {
                    Name = new NameType { LastName = prescriber.LastName, FirstName = prescriber.FirstName },
                    Address = new NcpdpAddress(),
                    CommunicationNumbers = new CommunicationNumbersType { PrimaryTelephone = new PhoneType { Number = prescriber.Phone, Extension = prescriber.Extension } },
                    Identification = new SuperSetID { NPI = prescriber.Npi, DEANumber = med.DeaCode },
                },
                Pharmacy = new OptionalPharmacy
                {
                    BusinessName = pharmacy.Name,
                    NCPDPID = pharmacy.Ncpdpid,
                    Address = new NcpdpAddress { AddressLine1 = pharmacy.AddressLine1, AddressLine2 = pharmacy.AddressLine2, City = pharmacy.City, StateProvince = pharmacy.StateName, PostalCode = pharmacy.Zip },
                    CommunicationNumbers = new CommunicationNumbersType { PrimaryTelephone = new PhoneType { Number = pharmacy.TelephoneNumber, Extension = pharmacy.TelephoneExt } },
                },
                Medication = new MedicationAbstract
                {
                    DrugDescription = med.Description,
                    DrugCoded = new[] { new DrugCoded { ProductCode = med.Code } },
                    Quantity = new[]
                    {
                        new QuantityAbstract
                        {
                            Value = med.Quantity.Value, CodeListQualifier = QuantityCodeListQualifier.PotencyUnitCode,
                            QuantityUnitOfMeasure = new QuantityUnitOfMeasureType { Code = QuantityUnitCrossReference.CodeFromName(med.QuantityUnits) }
                        }
                    },
                    DaysSupply = med.DaysSupply.HasValue ? new[] { med.DaysSupply.Value.ToString() } : null,
                    NumberOfRefills = new[] { (med.Refills ?? 0).ToString() },
                    Substitutions = med.DispenseAsWritten == true ? SubstitutionCode.DoNotSubstitute : SubstitutionCode.ProductSelectionNotIndicated,
                    PriorAuthorization = string.IsNullOrEmpty(med.PriorAuth) ? null : new[] { med.PriorAuth },
                    Note = string.IsNullOrEmpty(med.SpecialInstructions) ? null : new[] { med.SpecialInstructions },
                    Sig = new[] { new SigType { SigText = med.Sig } },
                    WrittenDate = new[] { new DateType { Item = (med.OrderDate ?? DateTime.Now).Date } },
                    OtherMedicationDate = med.EffectiveDate.HasValue
                        ? new[] { new OtherMedicationDate { OtherMedicationDateQualifier = OtherMedicationDateQualifier.EarliestFillDate, OtherMedicationDate1 = new DateType { Item = med.EffectiveDate.Value } } }
                        : null,
                },
            };
            result.Payload = msg.ToXMLMessage();
            return result;
        }
    }
}

namespace SelveMex.Common.BLL.Patient
{
    using System.Linq;

    public partial class PatientBLL
    {
        /// <summary>The patient's current home address (else the first current one).</summary>
        public PatientAddressBLL PrimaryAddress
        {
            get
            {
                var current = new EntityFinder(ConnectionString).Search<PatientAddressBLL>("PATIENT_ADDRESS_ID", new Predicate("PATIENT_ID", Operator.Equal, PatientId))
                    .Where(a => !a.ExpirationDate.HasValue || a.ExpirationDate.Value.Date >= DateTime.Today).ToList();
                return current.FirstOrDefault(a => a.AddressType == BLL.AddressType.Primary) ?? current.FirstOrDefault();
            }
        }
    }
}

namespace SelveMex.Common.BLL.Medication.EPCS
{
    /// <summary>The text a prescription's signature is made over: its message.</summary>
    public class DigestBuilder
    {
        public DigestBuilder(MedicationBLL medication, string payload)
        {
            Medication = medication;
            Payload = payload;
        }

        public MedicationBLL Medication { get; }

        public string Payload { get; }

        /// <summary>The SHA-256 of the payload, hexadecimal.</summary>
        public string Digest()
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(Payload ?? "")).Select(b => b.ToString("x2")));
        }
    }

    public static class DigestBuilderFactory
    {
        public static DigestBuilder Create(MedicationBLL medication, string payload) => new DigestBuilder(medication, payload);
    }
}

namespace SelveMex.Common.BLL.Medication.Signing
{
    using SelveMex.Common.BLL.Medication.EPCS;

    public enum MobileSignStatus
    {
        NoSignRequired,
        Success,
        SignFailedValidationError,
        SignFailedException
    }

    public class MobileSignRes
    {
        public MobileSignStatus Status { get; set; }

        public string ErrorMsg { get; set; }

        public static MobileSignRes CreateNoSignRequired() => new MobileSignRes { Status = MobileSignStatus.NoSignRequired };

        public static MobileSignRes CreateError(MobileSignStatus status, string message) => new MobileSignRes { Status = status, ErrorMsg = message };
    }

    /// <summary>
    /// Signs a prescription for its prescriber (the stand-in for approval on the prescriber's
    /// phone): the prescriber must be the user and an active provider; the digest of the
    /// message is the signature.
    /// </summary>
    public class MobileAuthMedSigner
    {
        public Task<MobileSignRes> Sign(string clientNotificationToken, MedicationBLL med, DigestBuilder digestBuilder, DravivelUserBLL user, bool markSigned)
        {
            if (med.PrescribingProviderId != user.DravivelUserId)
                return System.Threading.Tasks.Task.FromResult(MobileSignRes.CreateError(MobileSignStatus.SignFailedValidationError, "Only the prescribing provider can sign the prescription."));
            if (user.IsProvider != true || user.Active == false)
                return System.Threading.Tasks.Task.FromResult(MobileSignRes.CreateError(MobileSignStatus.SignFailedValidationError, "The prescriber is not an active provider."));
            string digest = digestBuilder.Digest();
            if (markSigned)
            {
                med.Digest = digest;
                med.Signature = digest;
                med.DigestVersion = EpcsDigest.VersionTwo;
                med.SignedDate = DateTime.Now;
                med.ClientNotificationToken = clientNotificationToken;
            }
            return System.Threading.Tasks.Task.FromResult(new MobileSignRes { Status = MobileSignStatus.Success });
        }
    }
}
