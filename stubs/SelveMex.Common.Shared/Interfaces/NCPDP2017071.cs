// Stand-in for the framework's prescription messages (NCPDP SCRIPT 2017071): the new prescription and renewal request, as XML, with the parts the message builders read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SelveMex.Common.Shared.Interfaces.NCPDP2017071
{
    public class NameType
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
    }

    public class DateType
    {
        public DateTime Item { get; set; }
    }

    public class AddressType
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
    }

    public class PhoneType
    {
        public string Number { get; set; }
        public string Extension { get; set; }
    }

    public class CommunicationNumbersType
    {
        public PhoneType PrimaryTelephone { get; set; }

        [XmlElement("Fax")]
        public PhoneType[] Fax { get; set; }
    }

    public class PatientFullAbstract
    {
        public NameType Name { get; set; }
        public string Gender { get; set; }
        public DateType DateOfBirth { get; set; }
        public AddressType Address { get; set; }
        public CommunicationNumbersType CommunicationNumbers { get; set; }
    }

    /// <summary>The prescriber's ids; the DEA number among them.</summary>
    public class SuperSetID
    {
        public string NPI { get; set; }
        public string DEANumber { get; set; }
    }

    public class HistoryPrescriber
    {
        public NameType Name { get; set; }
        public AddressType Address { get; set; }
        public CommunicationNumbersType CommunicationNumbers { get; set; }
        public SuperSetID Identification { get; set; }
    }

    public class OptionalPharmacy
    {
        public string BusinessName { get; set; }
        public string NCPDPID { get; set; }
        public AddressType Address { get; set; }
        public CommunicationNumbersType CommunicationNumbers { get; set; }
    }

    public enum QuantityCodeListQualifier
    {
        OriginalQuantity,
        DrugCoverageStatus,
        PotencyUnitCode
    }

    public class QuantityUnitOfMeasureType
    {
        public string Code { get; set; }
    }

    public class QuantityAbstract
    {
        public decimal Value { get; set; }
        public QuantityCodeListQualifier CodeListQualifier { get; set; }
        public QuantityUnitOfMeasureType QuantityUnitOfMeasure { get; set; }
    }

    public class SigType
    {
        public string SigText { get; set; }
    }

    public class StrengthType
    {
        public string StrengthValue { get; set; }
    }

    public class DrugCoded
    {
        public string ProductCode { get; set; }
        public StrengthType Strength { get; set; }
        /// <summary>The drug's DEA schedule (its code; C38046 is none).</summary>
        public DEAScheduleType DEASchedule { get; set; }
    }

    public class DEAScheduleType
    {
        public string Code { get; set; }
    }

    public enum SubstitutionCode
    {
        ProductSelectionNotIndicated,
        DoNotSubstitute
    }

    public enum OtherMedicationDateQualifier
    {
        EffectiveDate,
        EarliestFillDate
    }

    public class OtherMedicationDate
    {
        public OtherMedicationDateQualifier OtherMedicationDateQualifier { get; set; }

        [XmlElement("Date")]
        public DateType OtherMedicationDate1 { get; set; }
    }

    public class CompoundIngredient
    {
        public string CompoundIngredientItemDescription { get; set; }
        public StrengthType Strength { get; set; }
    }

    public class CompoundIngredientLotNotUsed
    {
        [XmlElement("CompoundIngredient")]
        public CompoundIngredient CompoundIngredient1 { get; set; }
        public QuantityAbstract Quantity { get; set; }
    }

    public class CompoundInformation
    {
        [XmlElement("CompoundIngredientLotNotUsed")]
        public CompoundIngredientLotNotUsed[] CompoundIngredientsLotNotUsed { get; set; }
    }

    public class MedicationAbstract
    {
        public string DrugDescription { get; set; }
        [XmlElement("DrugCoded")] public DrugCoded[] DrugCoded { get; set; }
        [XmlElement("Quantity")] public QuantityAbstract[] Quantity { get; set; }
        [XmlElement("DaysSupply")] public string[] DaysSupply { get; set; }
        [XmlElement("NumberOfRefills")] public string[] NumberOfRefills { get; set; }
        [XmlElement("PharmacyRequestedRefills")] public string[] PharmacyRequestedRefills { get; set; }
        public SubstitutionCode Substitutions { get; set; }
        [XmlElement("PriorAuthorization")] public string[] PriorAuthorization { get; set; }
        [XmlElement("Note")] public string[] Note { get; set; }
        [XmlElement("Sig")] public SigType[] Sig { get; set; }
        [XmlElement("WrittenDate")] public DateType[] WrittenDate { get; set; }
        [XmlElement("LastFillDate")] public DateType[] LastFillDate { get; set; }
        [XmlElement("OtherMedicationDate")] public OtherMedicationDate[] OtherMedicationDate { get; set; }
        public CompoundInformation CompoundInformation { get; set; }
    }

    public class MeasurementType
    {
        public string VitalSign { get; set; }
        public string UnitOfMeasure { get; set; }
        public string Value { get; set; }
    }

    public class ObservationType
    {
        [XmlElement("Measurement")] public MeasurementType[] Measurement { get; set; }
    }

    public class HeaderType
    {
        public string MessageID { get; set; }
        public string RelatesToMessageID { get; set; }
        public DateTime SentTime { get; set; }
        public string PrescriberOrderNumber { get; set; }

        /// <summary>How many times the request has been sent again; none for a first request.</summary>
        public int? FollowUpRequest { get; set; }
    }

    /// <summary>A message whose summary is shown before a prescription is sent.</summary>
    public interface ISummaryMessage
    {
        PatientFullAbstract Patient { get; }
        HistoryPrescriber Prescriber { get; }
        OptionalPharmacy Pharmacy { get; }
        MedicationAbstract Medication { get; }
        ObservationType Observation { get; }
    }

    /// <summary>A message in XML, read and written with its class's shape.</summary>
    public abstract class MessageBase
    {
        public HeaderType Header { get; set; }

        public string ToXMLMessage()
        {
            var writer = new StringWriter();
            new XmlSerializer(GetType()).Serialize(writer, this);
            return writer.ToString();
        }
    }

    /// <summary>A new prescription to send to a pharmacy.</summary>
    [XmlRoot("NewRx")]
    public class NewRxMessage : MessageBase, ISummaryMessage
    {
        public PatientFullAbstract Patient { get; set; }
        public HistoryPrescriber Prescriber { get; set; }
        public OptionalPharmacy Pharmacy { get; set; }
        [XmlElement("MedicationPrescribed")] public MedicationAbstract Medication { get; set; }
        public ObservationType Observation { get; set; }
    }

    /// <summary>A pharmacy's request that a prescription be renewed.</summary>
    [XmlRoot("RxRenewalRequest")]
    public class RxRenewalRequestMessage : MessageBase
    {
        public PatientFullAbstract Patient { get; set; }
        public HistoryPrescriber Prescriber { get; set; }
        public OptionalPharmacy Pharmacy { get; set; }
        public MedicationAbstract MedicationPrescribed { get; set; }
        public MedicationAbstract MedicationDispensed { get; set; }

        public static RxRenewalRequestMessage FromXMLMessage(string xml) =>
            (RxRenewalRequestMessage)new XmlSerializer(typeof(RxRenewalRequestMessage)).Deserialize(new StringReader(xml));
    }

    /// <summary>Reads a message of any of the kinds by its root element.</summary>
    public static class RoutingMsgFactory
    {
        private static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
        {
            { "NewRx", typeof(NewRxMessage) },
            { "RxRenewalRequest", typeof(RxRenewalRequestMessage) },
        };

        public static object Create(string xml)
        {
            string root = XDocument.Parse(xml).Root?.Name.LocalName;
            if (root == null || !Kinds.TryGetValue(root, out Type type))
                throw new ArgumentException("Unknown message: " + root + ".");
            return new XmlSerializer(type).Deserialize(new StringReader(xml));
        }
    }

    /// <summary>Follow-ups (a renewal request the pharmacy sent again) and controlled substances.</summary>
    public static class SurescriptMessageHelper
    {
        public static bool IsFollowUp(MessageBase msg) => msg.Header?.FollowUpRequest > 0;

        public static string FollowUp(MessageBase msg) => msg.Header?.FollowUpRequest?.ToString() ?? "";

        /// <summary>A request for a controlled substance: a drug of it has a DEA schedule (other than none).</summary>
        public static bool IsControlled(RxRenewalRequestMessage msg) =>
            (msg?.MedicationPrescribed?.DrugCoded ?? new DrugCoded[0]).Any(d => !string.IsNullOrEmpty(d.DEASchedule?.Code) && d.DEASchedule.Code != "C38046");
    }

    /// <summary>The names of the quantity unit codes (NCPDP's potency units).</summary>
    public static class QuantityUnitCrossReference
    {
        public const string UnspecifiedName = "Unspecified";

        private static readonly Dictionary<string, string> Codes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "C48542", "Tablet" }, { "C48480", "Capsule" }, { "C28254", "Milliliter" }, { "C48155", "Gram" },
            { "C48521", "Suppository" }, { "C48491", "Each" }, { "C62412", "Inhaler" }, { "C64933", "Each" },
            { "C38046", UnspecifiedName },
        };

        /// <summary>The unit names, each once.</summary>
        public static IEnumerable<string> Names => Codes.Values.Distinct();

        public static string NameFromCode(string code) => code != null && Codes.TryGetValue(code, out string name) ? name : UnspecifiedName;

        /// <summary>The code of a unit name; the unspecified code for a name no code has.</summary>
        public static string CodeFromName(string name) =>
            Codes.FirstOrDefault(n => string.Equals(n.Value, name?.Trim().TrimEnd('s'), StringComparison.OrdinalIgnoreCase)).Key ?? "C38046";
    }
}
