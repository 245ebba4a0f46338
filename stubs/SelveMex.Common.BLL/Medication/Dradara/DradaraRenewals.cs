// Stand-in for the framework's e-prescribing renewals (a pharmacy's renewal request and the answer sent back): the renewal's arguments, its follow-up (the answer queued as an outbound interface task), and the renewed medication.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Interfaces.Transport;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;

namespace SelveMex.Common.BLL.Medication.Dradara
{
    /// <summary>What answering a renewal request takes: the request, and what the prescriber decided.</summary>
    public interface IDradaraRenewalArgs
    {
        int? DradaraRenewalId { get; }
        DradaraRenewalBLL Renewal { get; }
        RxRenewalRequestMessage Message { get; }
        MedicationBLL MedicationToRenew { get; set; }
        int Refills { get; set; }
        string PriorAuth { get; set; }
        string Note { get; set; }
        int? SupervisingProviderId { get; set; }
        string PrescriptionNumber { get; }
        string NDC { get; }
    }

    public class DradaraRenewalArgsV2 : IDradaraRenewalArgs
    {
        public DradaraRenewalArgsV2(DradaraRenewalBLL renewal, RxRenewalRequestMessage message)
        {
            Renewal = renewal;
            Message = message;
            MedicationAbstract prescribed = message?.MedicationPrescribed;
            PriorAuth = prescribed?.PriorAuthorization?.FirstOrDefault();
            Refills = int.TryParse(prescribed?.NumberOfRefills?.FirstOrDefault(), out int refills) ? refills : 0;
        }

        public int? DradaraRenewalId => Renewal?.DradaraRenewalId;
        public DradaraRenewalBLL Renewal { get; }
        public RxRenewalRequestMessage Message { get; }
        public MedicationBLL MedicationToRenew { get; set; }
        public int Refills { get; set; }
        public string PriorAuth { get; set; }
        public string Note { get; set; }
        public int? SupervisingProviderId { get; set; }

        /// <summary>The pharmacy's number of the prescription (the request's prescriber order number).</summary>
        public string PrescriptionNumber => Message?.Header?.PrescriberOrderNumber;

        /// <summary>The drug's NDC: the one the pharmacy dispensed, else the renewal's.</summary>
        public string NDC => Message?.MedicationDispensed?.DrugCoded?.FirstOrDefault()?.ProductCode
                             ?? Message?.MedicationPrescribed?.DrugCoded?.FirstOrDefault()?.ProductCode ?? Renewal?.Ndc;
    }

    /// <summary>What the renewal's follow-up asks of the screen that runs it.</summary>
    public interface IDradaraRenewalCoordinatorCallbacks
    {
        void ShowInfo(string info);
        bool EditEncounter(TransBLL trans, EncounterBLL encounter);
        MedicationBLL FindNewMed(TransBLL trans, EncounterBLL encounter, IDradaraRenewalArgs args);
        bool ShowDURIfNessecary(TransBLL trans, EncounterBLL enc, bool isControlledSubstance);
        bool ShowMedConfirmation(TransBLL trans, EncounterBLL enc, MedicationBLL med);
    }

    public interface IDradaraFollowUpProcessor
    {
        /// <summary>Whether the renewal can be answered now; else callbacks.ShowInfo says why.</summary>
        bool CanProcess(TransBLL trans, IDradaraRenewalCoordinatorCallbacks callbacks, IDradaraRenewalArgs args);

        /// <summary>Queues the answer to the pharmacy (an outbound interface task) in the transaction.</summary>
        bool Process(TransBLL trans, IDradaraRenewalArgs args);
    }

    public class DradaraFollowUpProcessorV2 : IDradaraFollowUpProcessor
    {
        private readonly IEntityFactory entityFactory;
        private readonly MedicationInterfaceFinder interfaceFinder;

        public DradaraFollowUpProcessorV2(IEntityFactory entityFactory, MedicationInterfaceFinder interfaceFinder)
        {
            this.entityFactory = entityFactory;
            this.interfaceFinder = interfaceFinder;
        }

        public bool CanProcess(TransBLL trans, IDradaraRenewalCoordinatorCallbacks callbacks, IDradaraRenewalArgs args)
        {
            if (args.Renewal == null)
            {
                callbacks.ShowInfo("The renewal request no longer exists.");
                return false;
            }
            if (!string.IsNullOrEmpty(args.Renewal.RenewalResponseMessageId))
            {
                callbacks.ShowInfo("The renewal request has already been answered.");
                return false;
            }
            if (args.Message == null)
            {
                callbacks.ShowInfo("The renewal request has no message to answer.");
                return false;
            }
            return true;
        }

        public bool Process(TransBLL trans, IDradaraRenewalArgs args)
        {
            InterfaceBLL outbound = interfaceFinder.GetMedInterfaces().FirstOrDefault(i => i.Transporter is TransportDradaRaOutV2);
            if (outbound == null || args.Renewal == null)
                return false;
            string messageId = Guid.NewGuid().ToString("N");
            var answer = new RxRenewalResponseMessage
            {
                Header = new HeaderType { MessageID = messageId, RelatesToMessageID = args.Message?.Header?.MessageID, SentTime = DateTime.Now },
                Status = args.Renewal.Status?.ToString(),
                Refills = args.Refills,
                Note = args.Note ?? args.Renewal.DenialNote,
                DenialReason = args.Renewal.DenialReasonV2?.ToString(),
            };
            var task = entityFactory.Create<InterfaceTaskBLL>();
            task.InterfaceId = outbound.InterfaceId;
            task.PatientId = args.Renewal.PatientId;
            task.EncounterId = args.Renewal.EncounterId;
            task.Payload = answer.ToXMLMessage();
            task.Save(trans);
            args.Renewal.RenewalResponseMessageId = messageId;
            args.Renewal.Save(trans);
            return true;
        }
    }

    /// <summary>The answer to a renewal request.</summary>
    [System.Xml.Serialization.XmlRoot("RxRenewalResponse")]
    public class RxRenewalResponseMessage : MessageBase
    {
        public string Status { get; set; }
        public int Refills { get; set; }
        public string Note { get; set; }
        public string DenialReason { get; set; }
    }

    public class DradaraRenewalMedCreateResult
    {
        public MedicationBLL Medication { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>Makes the medication an approved (or replaced) renewal sends to the pharmacy.</summary>
    public interface IDradaraRenewalMedCreator
    {
        DradaraRenewalMedCreateResult Create(EncounterBLL encounter, IDradaraRenewalArgs args, int interfaceId);

        void PopulateReplacementMed(MedicationBLL med, IDradaraRenewalArgs args, int interfaceId);
    }

    public class DradaraRenewalMedCreator : IDradaraRenewalMedCreator
    {
        private readonly MedicationFactory medicationFactory;

        public DradaraRenewalMedCreator(MedicationFactory medicationFactory)
        {
            this.medicationFactory = medicationFactory;
        }

        /// <summary>A copy of the medication to renew, else one made from the request's prescribed drug, with the prescriber's answer.</summary>
        public DradaraRenewalMedCreateResult Create(EncounterBLL encounter, IDradaraRenewalArgs args, int interfaceId)
        {
            MedicationBLL med;
            if (args.MedicationToRenew != null)
                med = medicationFactory.Create(args.MedicationToRenew, encounter);
            else
            {
                MedicationAbstract prescribed = args.Message?.MedicationPrescribed;
                if (prescribed == null)
                    return new DradaraRenewalMedCreateResult { ErrorMessage = "The renewal request names no medication to renew." };
                med = medicationFactory.CreateDefault();
                med.Description = prescribed.DrugDescription;
                med.Sig = prescribed.Sig?.FirstOrDefault()?.SigText;
                med.Quantity = prescribed.Quantity?.FirstOrDefault()?.Value;
                med.QuantityUnits = QuantityUnitCrossReference.NameFromCode(prescribed.Quantity?.FirstOrDefault()?.QuantityUnitOfMeasure?.Code);
                med.DaysSupply = int.TryParse(prescribed.DaysSupply?.FirstOrDefault(), out int days) ? days : (int?)null;
                med.DispenseAsWritten = prescribed.Substitutions == SubstitutionCode.DoNotSubstitute;
                med.Custom = true;
                med.EncounterId = encounter.EncounterId;
            }
            med.PatientId = encounter.PatientId;
            med.Refills = args.Refills;
            med.PriorAuth = args.PriorAuth;
            med.SpecialInstructions = args.Note;
            med.SupervisingProviderId = args.SupervisingProviderId;
            PopulateReplacementMed(med, args, interfaceId);
            return new DradaraRenewalMedCreateResult { Medication = med };
        }

        public void PopulateReplacementMed(MedicationBLL med, IDradaraRenewalArgs args, int interfaceId)
        {
            med.MedicationType = BLL.MedicationType.OutsidePharmacy;
            med.InterfaceId = interfaceId;
            med.DradaraRenewalId = args.DradaraRenewalId;
            med.RenewalOfMedicationId = args.MedicationToRenew?.MedicationId ?? args.Renewal?.MedicationId;
            med.OutsidePharmacyId = args.Renewal?.OutsidePharmacyId ?? med.OutsidePharmacyId;
            med.PrescribingProviderId = med.PrescribingProviderId ?? args.Renewal?.OriginalPrescriberId;
        }
    }
}

namespace SelveMex.Common.BLL.Interfaces.Transport
{
    /// <summary>How an interface sends its messages; the e-prescribing network's outbound transport.</summary>
    public abstract class TransportBase
    {
    }

    public class TransportDradaRaOutV2 : TransportBase
    {
    }
}

namespace SelveMex.Common.BLL.Interfaces
{
    using SelveMex.Common.BLL.Interfaces.Transport;

    public partial class InterfaceBLL
    {
        /// <summary>The transport the interface sends with (named in TRANSPORT_TYPE); none for an unknown name.</summary>
        [PropertyDescription(FieldName = "TRANSPORT_TYPE", MaxLength = 100)] public string TransportType { get; set; }

        public TransportBase Transporter => TransportType == nameof(TransportDradaRaOutV2) ? new TransportDradaRaOutV2() : null;
    }
}
