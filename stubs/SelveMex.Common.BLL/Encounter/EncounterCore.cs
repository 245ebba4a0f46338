// Stand-in for the framework's encounter: signing, locking, its codes (diagnoses, procedures, labs, ...) and the factories of new ones.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Encounter.Charting.HTMLRenderer;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;

namespace SelveMex.Common.BLL.Encounter
{
    public partial class EncounterBLL
    {
        public bool IsLockedOrFinalized => Locked == true || Finalized == true;

        /// <summary>
        /// Signs the encounter off for the task (finalizing it when the task says so) and, when
        /// completeTask, completes the task; both are saved in the transaction.
        /// </summary>
        public void Sign(TransBLL trans, TaskBLL task, bool completeTask)
        {
            if (task.EncounterId != EncounterId)
                throw new DravivelException("The task does not belong to this encounter.");
            if (task.EncounterFinalized == true || task.Finalize == true)
                Finalized = true;
            DateTime now = DateTime.Now;
            task.SignOffDate = now;
            if (completeTask)
            {
                task.Status = TaskStatus.Complete;
                task.CompletedDate = now;
            }
            Save(trans);
            task.CommonFieldsSetter = CommonFieldsSetter;
            task.Save(trans);
        }

        /// <summary>Locks an unlocked encounter, unlocks a locked one, and saves it.</summary>
        public void DoEncounterLockUnLock(TransBLL trans)
        {
            Locked = Locked != true;
            Save(trans);
        }

        /// <summary>Loads the notes again (in LoadTrans when it is set).</summary>
        public void ReloadAllNotes()
        {
            ReloadChildCollection(nameof(AllNotes), LoadTrans);
            LoadTrans = null;
        }

        private IEnumerable<IChildCollection> CodingCollections => new IChildCollection[]
        {
            AllDiagnoses, AllProcedures, AllLabs, AllRadiologyOrders, AllImmunizations, AllMedications,
            AllEncounterPatientHealthDocs, AllEncounterInjuries, AllPPDInfos, AllOutboundReferrals
        };

        /// <summary>The transaction the coding was last saved in: the note's parts read the encounter's vitals in it before it commits.</summary>
        internal TransBLL CodingTrans { get; private set; }

        /// <summary>Saves the encounter's codes: the new and changed ones, and deletes the ones taken out.</summary>
        public void SaveCoding(TransBLL trans)
        {
            CodingTrans = trans;
            foreach (IChildCollection list in CodingCollections)
                list.Save(trans);
        }

        /// <summary>Forgets the codes taken out since the last save of the coding.</summary>
        public void AcceptCodingChanges()
        {
            AllDiagnoses.AcceptChanges();
            AllProcedures.AcceptChanges();
            AllLabs.AcceptChanges();
            AllRadiologyOrders.AcceptChanges();
            AllImmunizations.AcceptChanges();
            AllMedications.AcceptChanges();
            AllEncounterPatientHealthDocs.AcceptChanges();
            AllEncounterInjuries.AcceptChanges();
        }

        /// <summary>Takes the units the procedures, immunizations and medication fills were given from their lots.</summary>
        public void SaveLocalInventory(TransBLL trans)
        {
            var pending = AllProcedures.SelectMany(p => p.PendingTransactions).Concat(AllImmunizations.SelectMany(i => i.PendingTransactions))
                .Concat(AllMedications.SelectMany(m => m.AllMedicationFills).SelectMany(f => f.PendingTransactions)).ToList();
            foreach (LITransactionBLL t in pending)
                t.CommonFieldsSetter = CommonFieldsSetter;
            InventoryTransactionHelper.Create().ProcessLocalInventoryTransactions(trans, pending);
            AllProcedures.ForEach(p => p.PendingTransactions.Clear());
            AllImmunizations.ForEach(i => i.PendingTransactions.Clear());
            AllMedications.SelectMany(m => m.AllMedicationFills).ToList().ForEach(f => f.PendingTransactions.Clear());
        }

        /// <summary>Adds the diagnosis at the end of the list; false when the encounter has its code already.</summary>
        public bool AddDiagnosis(DiagnosisBLL diagnosis)
        {
            if (AllDiagnoses.Any(d => d.DiagnosticCodeId == diagnosis.DiagnosticCodeId))
                return false;
            diagnosis.EncounterId = EncounterId;
            diagnosis.EncounterSeq = AllDiagnoses.Count == 0 ? 1 : AllDiagnoses.Max(d => d.EncounterSeq.GetValueOrDefault()) + 1;
            AllDiagnoses.Add(diagnosis);
            return true;
        }

        /// <summary>Takes the diagnosis out and numbers the rest from 1 again.</summary>
        public void RemoveDiagnosis(DiagnosisBLL diagnosis)
        {
            AllDiagnoses.Remove(diagnosis);
            int seq = 1;
            foreach (DiagnosisBLL d in AllDiagnoses.OrderBy(d => d.EncounterSeq).ToList())
                d.EncounterSeq = seq++;
        }

        /// <summary>A new procedure of the code, ordered by the user, added to the encounter.</summary>
        public ProcedureBLL AddProcedure(ClinicalCodeBLL code, DravivelUserBLL user)
        {
            ProcedureBLL p = ProcedureFactory.New(this, code, user);
            AllProcedures.Add(p);
            return p;
        }

        public void RemoveProcedure(ProcedureBLL procedure) => AllProcedures.Remove(procedure);

        public void AddLab(LabBLL lab)
        {
            lab.EncounterId = EncounterId;
            AllLabs.Add(lab);
        }

        public void RemoveLab(LabBLL lab) => AllLabs.Remove(lab);

        public void RemoveRadiology(RadiologyBLL radiology) => AllRadiologyOrders.Remove(radiology);

        public void AddImmunization(ImmunizationBLL immunization)
        {
            immunization.EncounterId = EncounterId;
            immunization.PatientId = PatientId;
            AllImmunizations.Add(immunization);
        }

        public void RemoveImmunization(ImmunizationBLL immunization) => AllImmunizations.Remove(immunization);

        public void AddMedication(MedicationBLL medication)
        {
            medication.EncounterId = EncounterId;
            medication.PatientId = PatientId;
            AllMedications.Add(medication);
        }

        public void RemoveMedication(MedicationBLL medication) => AllMedications.Remove(medication);

        /// <summary>Associates the patient's injury with the encounter (once).</summary>
        public void AddInjury(EncounterInjuryBLL injury, DravivelUserBLL user)
        {
            if (AllEncounterInjuries.Any(i => i.PatientInjuryId == injury.PatientInjuryId))
                return;
            injury.EncounterId = EncounterId;
            AllEncounterInjuries.Add(injury);
        }

        public void RemoveInjury(EncounterInjuryBLL injury) => AllEncounterInjuries.Remove(injury);

        /// <summary>The encounter's code (procedure, immunization, lab, radiology order, medication) of the type with the id; null when it has none.</summary>
        public IDiagnosedCode GetCode(int id, ClinicalCodeType codeType)
        {
            switch (codeType)
            {
                case ClinicalCodeType.Immunization:
                    return AllImmunizations.FirstOrDefault(i => i.ImmunizationId == id);
                case ClinicalCodeType.Laboratory:
                    return AllLabs.FirstOrDefault(l => l.LabId == id);
                case ClinicalCodeType.Radiology:
                    return AllRadiologyOrders.FirstOrDefault(r => r.RadiologyId == id);
                case ClinicalCodeType.Medication:
                    return AllMedications.FirstOrDefault(m => m.MedicationId == id);
                default:
                    return AllProcedures.FirstOrDefault(p => p.ProcedureId == id);
            }
        }

        /// <summary>Whether a sign-off by the user finalizes the encounter: a user who may finalize does.</summary>
        public bool DefaultFinalizeForCurrentUser(DravivelUserBLL user) => user.CanFinalize == true;
    }

    public partial class ProcedureBLL
    {
        /// <summary>The units the procedure takes from lots, taken when the encounter's local inventory is saved.</summary>
        public List<LITransactionBLL> PendingTransactions { get; } = new List<LITransactionBLL>();
    }

    public partial class ImmunizationBLL
    {
        public List<LITransactionBLL> PendingTransactions { get; } = new List<LITransactionBLL>();
    }

    /// <summary>New encounters of a patient.</summary>
    public class EncounterFactory
    {
        private readonly IEntityFactory entityFactory;
        private readonly IEntityFinder finder;

        public EncounterFactory(IEntityFactory entityFactory, IEntityFinder finder)
        {
            this.entityFactory = entityFactory;
            this.finder = finder;
        }

        /// <summary>An unsaved, active, unlocked office encounter of the patient now, in the user's division, with its template.</summary>
        public EncounterBLL Create(PatientBLL patient, DravivelUserBLL user)
        {
            var enc = entityFactory.Create<EncounterBLL>();
            enc.PatientId = patient.PatientId;
            enc.DivisionId = user.DivisionId;
            enc.EncounterDate = DateTime.Now;
            enc.EncounterType = default(EncounterType);
            enc.ProviderId = user.IsProvider == true ? user.DravivelUserId : null;
            enc.ProviderOfRecordId = enc.ProviderId;
            enc.Locked = false;
            enc.Finalized = false;
            enc.CodeComplete = false;
            enc.Active = true;
            enc.Restricted = false;
            enc.PublishedToPortal = false;
            enc.ChartTemplateId = user.DivisionId.HasValue ? finder.SafeLoad<Organization.DivisionBLL>(user.DivisionId.Value)?.ChartTemplateId : null;
            return enc;
        }
    }

    /// <summary>An encounter's note, made from a chart template.</summary>
    public class EncounterNoteFactory
    {
        private readonly IEntityFactory entityFactory;
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;

        public EncounterNoteFactory(IEntityFactory entityFactory, IEntityFinder finder, IPrefMgr prefMgr)
        {
            this.entityFactory = entityFactory;
            this.finder = finder;
            this.prefMgr = prefMgr;
        }

        public EncounterNoteBLL NewEncounterNote(EncounterBLL encounter, ChartTemplateBLL template)
        {
            var note = entityFactory.Create<EncounterNoteBLL>();
            note.ChartTemplate = ChartNoteTemplate.From(template);
            note.Note = HTMLChartNoteGenerator.Generate(encounter, note.ChartTemplate, true, prefMgr, finder);
            encounter.AllNotes.Add(note);
            return note;
        }
    }

    /// <summary>What a new diagnosis is made from.</summary>
    public class DiagnosisCreateArg
    {
        public DiagnosticCodeBLL Code { get; set; }
        public DiagnosisCertainty? Certainty { get; set; }
        public string Specifiers { get; set; }
        public int? CodingUserId { get; set; }
        public string ActionGuid { get; set; }
    }

    public class DiagnosisFactory
    {
        private readonly IEntityFactory entityFactory;

        public DiagnosisFactory(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public DiagnosisBLL Create(DiagnosticCodeBLL code, DravivelUserBLL user) =>
            Create(new DiagnosisCreateArg { Code = code, CodingUserId = user.DravivelUserId });

        public DiagnosisBLL Create(DiagnosisCreateArg arg)
        {
            var d = entityFactory.Create<DiagnosisBLL>();
            d.DiagnosticCodeId = arg.Code.DiagnosticCodeId;
            d.Code = arg.Code.Code;
            d.Description = arg.Code.Description;
            d.ShortDescription = arg.Code.ShortDescription;
            d.Axis = arg.Code.Axis;
            d.DoNotIncludeOnClaims = arg.Code.DoNotIncludeOnClaims;
            d.Certainty = arg.Certainty;
            d.Specifiers = arg.Specifiers ?? arg.Code.Specifiers;
            d.CodingUserId = arg.CodingUserId;
            d.ActionGuid = arg.ActionGuid;
            return d;
        }
    }

    public class ProcedureFactory
    {
        public ProcedureBLL Create(ClinicalCodeBLL code, DravivelUserBLL user, EncounterBLL encounter) => New(encounter, code, user);

        internal static ProcedureBLL New(EncounterBLL encounter, ClinicalCodeBLL code, DravivelUserBLL user)
        {
            var p = EntityBase.New<ProcedureBLL>(encounter.ConnectionString);
            p.CommonFieldsSetter = encounter.CommonFieldsSetter;
            p.EncounterId = encounter.EncounterId;
            p.ClinicalCodeId = code.ClinicalCodeId;
            p.Code = code.Code;
            p.InputCode = code.InputCode;
            p.Description = code.Description;
            p.ShortDescription = code.ShortDescription;
            p.OrderUserId = user.DravivelUserId;
            p.Units = 1;
            p.UnitsBilled = 0;
            p.Restricted = code.Restricted ?? false;
            p.ShowOnStatement = code.ShowOnStatement ?? false;
            p.IncludedInLocalInventory = (code as ProcedureCodeBLL)?.IncludeInLocalInventory ?? false;
            p.BillStatus = default(BillStatus);
            return p;
        }
    }

    public class LabFactory
    {
        public LabBLL Create(ClinicalCodeBLL code, DravivelUserBLL user, EncounterBLL encounter)
        {
            var lab = EntityBase.New<LabBLL>(encounter.ConnectionString);
            lab.CommonFieldsSetter = encounter.CommonFieldsSetter;
            lab.EncounterId = encounter.EncounterId;
            lab.ClinicalCodeId = code.ClinicalCodeId;
            lab.Code = code.Code;
            lab.InputCode = code.InputCode;
            lab.Description = code.Description;
            lab.ShortDescription = code.ShortDescription;
            lab.OrderingUserId = user.DravivelUserId;
            lab.OrderingProviderId = encounter.ProviderId;
            lab.Active = true;
            lab.StandingOrder = false;
            lab.PscHold = false;
            lab.Restricted = code.Restricted ?? false;
            lab.ShowOnStatement = code.ShowOnStatement ?? false;
            lab.BillStatus = default(BillStatus);
            return lab;
        }
    }

    public class RadiologyFactory
    {
        public RadiologyBLL Create(ClinicalCodeBLL code, DravivelUserBLL user, EncounterBLL encounter)
        {
            var rad = EntityBase.New<RadiologyBLL>(encounter.ConnectionString);
            rad.CommonFieldsSetter = encounter.CommonFieldsSetter;
            rad.EncounterId = encounter.EncounterId;
            rad.ClinicalCodeId = code.ClinicalCodeId;
            rad.Code = code.Code;
            rad.InputCode = code.InputCode;
            rad.Description = code.Description;
            rad.ShortDescription = code.ShortDescription;
            rad.OrderingUserId = user.DravivelUserId;
            rad.OrderingProviderId = encounter.ProviderId;
            rad.Active = true;
            rad.Restricted = code.Restricted ?? false;
            rad.ShowOnStatement = code.ShowOnStatement ?? false;
            rad.BillStatus = default(BillStatus);
            rad.RequestStatus = default(RadRequestStatus);
            return rad;
        }
    }

    public class ImmunizationFactory
    {
        private readonly IEntityFactory entityFactory;

        public ImmunizationFactory(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        /// <summary>An immunization given in the encounter now.</summary>
        public ImmunizationBLL Create(ClinicalCodeBLL code, DravivelUserBLL user, EncounterBLL encounter)
        {
            var imm = entityFactory.Create<ImmunizationBLL>();
            imm.CommonFieldsSetter = encounter.CommonFieldsSetter;
            imm.EncounterId = encounter.EncounterId;
            imm.PatientId = encounter.PatientId;
            imm.OnSite = true;
            imm.ClinicalCodeId = code.ClinicalCodeId;
            imm.Code = code.Code;
            imm.InputCode = code.InputCode;
            imm.Description = code.Description;
            imm.ShortDescription = code.ShortDescription;
            imm.OrderingUserId = user.DravivelUserId;
            imm.ImmunizationDate = DateTime.Now;
            imm.Restricted = code.Restricted ?? false;
            imm.ShowOnStatement = code.ShowOnStatement ?? false;
            imm.BillStatus = default(BillStatus);
            return imm;
        }

        /// <summary>An immunization the patient had elsewhere (off site), of the vaccine type on the date.</summary>
        public ImmunizationBLL Create(ImmVaccineType? vaccineType, int? customVaccineTypeId, int? patientId, DateTime date)
        {
            var imm = entityFactory.Create<ImmunizationBLL>();
            imm.OnSite = false;
            imm.VaccineType = vaccineType;
            imm.CustomVaccineTypeId = customVaccineTypeId;
            imm.PatientId = patientId;
            imm.ImmunizationDate = date;
            imm.Restricted = false;
            return imm;
        }
    }

    public class EncounterPatientHealthFactory
    {
        private readonly IEntityFactory entityFactory;

        public EncounterPatientHealthFactory(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        public EncounterPatientHealthBLL Create(EncounterBLL encounter)
        {
            var h = entityFactory.Create<EncounterPatientHealthBLL>();
            h.CommonFieldsSetter = encounter.CommonFieldsSetter;
            h.EncounterId = encounter.EncounterId;
            h.PatientId = encounter.PatientId;
            h.CreateDateWithTime = DateTime.Now;
            h.Restricted = false;
            return h;
        }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    using SelveMex.Common.BLL.Financial;
    using SelveMex.Common.BLL.Lookup;

    public partial class EncounterBLL
    {
        private PatientBLL patient;

        /// <summary>The encounter's patient, loaded on first use (in LoadTrans when it is set).</summary>
        public PatientBLL Patient => patient ?? (patient = PatientId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<PatientBLL>(PatientId.Value) : null);

        /// <summary>The diagnoses that go on claims.</summary>
        public List<DiagnosisBLL> AllBillableDiagnoses => AllDiagnoses.Where(d => d.DoNotIncludeOnClaims != true).ToList();
    }

    public partial class DiagnosisBLL
    {
        /// <summary>A DSM diagnosis (it has an axis).</summary>
        public bool IsDSM => Axis.HasValue;
    }

    public partial class EncounterPatientHealthBLL
    {
        /// <summary>The name of the health resource given.</summary>
        public string Name => HealthResourceId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<HealthResourceBLL>(HealthResourceId.Value)?.Name : null;
    }

    public partial class ProcedureBLL : IBillable
    {
    }

    public partial class LabBLL : IBillable
    {
    }

    public partial class RadiologyBLL : IBillable
    {
    }

    public partial class ImmunizationBLL : IBillable
    {
    }
}

namespace SelveMex.Common.BLL.Financial
{
    /// <summary>A code that is billed (its charge must be reversed before it is deleted).</summary>
    public interface IBillable
    {
        BillStatus? BillStatus { get; }
    }
}
