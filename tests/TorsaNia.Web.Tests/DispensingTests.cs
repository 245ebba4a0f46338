/*
 * Drives the medication and inventory services from the kernel directly, with no HTTP. Each test
 * stocks a new local-inventory code with one lot through LotSaver, plus a drug-finder row. It then
 * dispenses from that lot through MedService.AddMed, checks a lot number with LotChecker, or
 * allocates a kit item from it with KitItemAllocater inside a transaction. Assertions reload the
 * lot and the code to read remaining and on-hand units, so a refused request is expected to leave
 * the stored counts as they were.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// Medications given from local inventory and kit items, through 006's MedService, LotChecker and
    /// KitItemAllocater as the kernel builds them: what a lot holds and whether it can be dispensed from.
    /// </summary>
    public class DispensingTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test builds its own Clinic, and with
        /// it a new kernel, finder, factory and admin principal.
        /// </summary>
        private readonly Clinic clinic = new Clinic();

        /// <summary>A local inventory drug (as the drug finder lists it) with one lot of the units received.</summary>
        private (LocalInventoryMedCodeBLL Code, LILotBLL Lot) Stock(decimal units, DateTime expires)
        {
            var code = clinic.Factory.Create<LocalInventoryMedCodeBLL>();
            // Codes and lot numbers are unique per call; CheckLot looks a lot up by its number
            // alone, so lots from other runs cannot answer for this one.
            code.Code = Clinic.Unique("NDC");
            code.Description = "Amoxicillin 500 mg capsule";
            code.CodeType = ClinicalCodeType.Medication;
            code.CodeSource = ClinicalCodeSource.Other;
            code.ShowOnStatement = false;
            code.Searchable = true;
            code.Active = true;
            code.Restricted = false;
            code.Billable = false;
            code.CustomMedication = false;
            // The code starts with nothing on hand. The first AddMed test reads 7 on hand after
            // taking 3 from a lot of 10, so the lot's units reach OnHand through the lot save and
            // the dispense.
            code.OnHand = 0;
            code.Save();
            var lot = clinic.Factory.Create<LILotBLL>();
            lot.LotNumber = Clinic.Unique("LOT");
            lot.StartingUnits = units;
            lot.DateReceived = DateTime.Today;
            lot.ExpirationDate = expires;
            lot.Supplier = "Supplier";
            lot.Active = true;
            // The lot is saved together with its code through LotSaver rather than by its own
            // Save, and the helper stops unless LotSaver reports Success.
            LotSaveResult saved = clinic.Get<LotSaver>().SaveLot(lot, code);
            Assert.Equal(LotSaveResult.SaveStatus.Success, saved.Status);
            var drug = clinic.Factory.Create<MedicationFinderView>();
            // Medid is drawn at random between 100000000 and int.MaxValue for the drug-finder row
            // that lists this code.
            drug.Medid = new Random().Next(100000000, int.MaxValue);
            drug.Description = code.Description;
            drug.Code = code.Code;
            drug.ClinicalCodeId = code.ClinicalCodeId;
            drug.MedicationType = MedicationType.LocalInventory;
            drug.Quantity = 1;
            drug.Sig = "1 capsule three times a day";
            drug.Save();
            return (code, lot);
        }

        /// <summary>
        /// The lot is reloaded, so the value read is the stored remaining units and not the
        /// instance kept since stocking.
        /// </summary>
        private decimal? Remaining(LILotBLL lot) => clinic.Finder.Load<LILotBLL>(lot.LiLotId.Value).RemainingUnits;

        /// <summary>
        /// Builds the request the way a client sends it: the encounter's current note id and row
        /// version, plus one dispense transaction that draws the whole quantity from the given lot.
        /// </summary>
        private EncounterResponse AddMed(EncounterBLL encounter, LocalInventoryMedCodeBLL code, LILotBLL lot, decimal quantity)
        {
            // The note is read fresh from storage, so its RowVersion is the one currently stored.
            EncounterNoteBLL note = clinic.Note(encounter);
            var arg = new AddMedArg
            {
                PatientId = encounter.PatientId.Value,
                EncounterNoteId = note.EncounterNoteId,
                EncounterNoteRowVersion = note.RowVersion,
                MedicationType = MedicationType.Local,
                ClinicalCodeId = code.ClinicalCodeId,
                Quantity = quantity,
                Sig = "1 capsule three times a day",
                StartDate = DateTime.Today,
                PrescribingProviderId = clinic.Admin.DravivelUserId,
                Custom = false,
                DispenseAsWritten = false,
                Billable = false,
                ShowOnStatement = false,
            };
            // The med's quantity and the lot transaction's quantity are the same value, so the
            // whole fill comes from this one lot.
            arg.Transactions.Add(new LITransDispenseArg(lot.LiLotId.Value, quantity));
            // .Result blocks on the asynchronous AddMed. A refusal comes back as response.Error,
            // which the tests inspect, rather than as an exception.
            return clinic.Get<MedService>().AddMed(arg, clinic.Admin).Result;
        }

        [Fact]
        public void AddMed_FromALotThatHasTheUnits_FillsTheMedicationAndTakesTheUnitsFromTheLot()
        {
            var (code, lot) = Stock(10, DateTime.Today.AddYears(1));
            EncounterBLL encounter = clinic.NewEncounter();

            EncounterResponse response = AddMed(encounter, code, lot, 3);

            Assert.Null(response.Error);
            MedicationBLL med = clinic.Finder.Search<MedicationBLL>("", new Predicate("ENCOUNTER_ID", Operator.Equal, encounter.EncounterId)).Single();
            // With 10 units stocked and 3 dispensed, there is one fill of 3, and both the lot's
            // remaining units and the code's on-hand count fall to 7.
            MedicationFillBLL fill = Assert.Single(med.AllMedicationFills);
            Assert.Equal(3, fill.QuantityFilled);
            Assert.Equal(7, Remaining(lot));
            Assert.Equal(7, clinic.Finder.Load<LocalInventoryMedCodeBLL>(code.ClinicalCodeId.Value).OnHand);
        }

        [Fact]
        public void AddMed_FromALotWithoutEnoughUnits_IsRefusedAndLeavesTheLotAndEncounterAsTheyWere()
        {
            var (code, lot) = Stock(2, DateTime.Today.AddYears(1));
            EncounterBLL encounter = clinic.NewEncounter();

            EncounterResponse response = AddMed(encounter, code, lot, 3);

            // Asking for 3 units from a lot of 2 comes back as ValidationErrors. The lot still
            // holds 2, and no medication row is left on the encounter.
            Assert.IsType<ValidationErrors>(response.Error);
            Assert.Equal(2, Remaining(lot));
            Assert.Empty(clinic.Finder.Search<MedicationBLL>("", new Predicate("ENCOUNTER_ID", Operator.Equal, encounter.EncounterId)));
        }

        [Fact]
        public void CheckLot_OfAScannedLotWithUnits_GivesTheLot()
        {
            var (_, lot) = Stock(5, DateTime.Today.AddYears(1));

            LotCheckerResult result = clinic.Get<LotChecker>().CheckLot(lot.LotNumber);

            Assert.Equal(LotCheckResultStatus.Success, result.Status);
            Assert.Equal(lot.LiLotId, result.Lot.LiLotId);
        }

        [Fact]
        public void CheckLot_OfAnExpiredLot_IsAnError()
        {
            // The lot expired yesterday, so CheckLot reports Error and hands back no lot, even
            // though the lot still holds units.
            var (_, lot) = Stock(5, DateTime.Today.AddDays(-1));

            LotCheckerResult result = clinic.Get<LotChecker>().CheckLot(lot.LotNumber);

            Assert.Equal(LotCheckResultStatus.Error, result.Status);
            Assert.Null(result.Lot);
        }

        [Fact]
        public void CheckLot_OfALotNumberNoLotHas_IsAnError()
        {
            // A freshly made unique number matches no lot.
            LotCheckerResult result = clinic.Get<LotChecker>().CheckLot(Clinic.Unique("NOLOT"));

            Assert.Equal(LotCheckResultStatus.Error, result.Status);
        }

        /// <summary>A kit (of a new template) with one item of the code.</summary>
        private KitItemBLL KitItem(LocalInventoryMedCodeBLL code)
        {
            // A kit needs a template, so a new template is made first. The item asks for 2 units
            // of the code.
            var template = clinic.Factory.Create<KitTemplateBLL>();
            template.Name = Clinic.Unique("Kit");
            template.Active = true;
            template.Save();
            var kit = clinic.Factory.Create<KitBLL>();
            kit.KitTemplateId = template.KitTemplateId;
            kit.Name = template.Name;
            kit.Active = true;
            kit.Discontinued = false;
            kit.Save();
            var item = clinic.Factory.Create<KitItemBLL>();
            item.KitId = kit.KitId;
            item.ClinicalCodeId = code.ClinicalCodeId;
            item.Sig = "As directed";
            item.Quantity = 2;
            item.DaysSupply = 5;
            item.Discontinued = false;
            item.Save();
            return item;
        }

        private KitItemAllocateResult Allocate(KitItemBLL item, LILotBLL lot, decimal quantity)
        {
            var arg = new KitItemAllocateArg { KitItemId = item.KitItemId.Value };
            arg.Allocations.Add(new KitItemAllocateArg.LITransAllocateArg(lot.LiLotId.Value, quantity));
            // Allocation runs inside a transaction that is committed only on Success. In the
            // refused cases it ends uncommitted when the using block closes, and the tests then
            // expect the lot's units to be unchanged.
            using (TransBLL trans = clinic.Get<ITransFactory>().CreateTrans())
            {
                KitItemAllocateResult result = clinic.Get<KitItemAllocater>().Allocate(trans, arg);
                if (result.Status == KitItemAllocationResults.Success)
                    trans.Commit();
                return result;
            }
        }

        [Fact]
        public void Allocate_AKitItem_FillsItFromTheLot()
        {
            var (code, lot) = Stock(10, DateTime.Today.AddYears(1));
            KitItemBLL item = KitItem(code);

            // Allocating 2 units from a lot of 10 marks the item filled and leaves 8.
            KitItemAllocateResult result = Allocate(item, lot, 2);

            Assert.Equal(KitItemAllocationResults.Success, result.Status);
            Assert.True(clinic.Finder.Load<KitItemBLL>(item.KitItemId.Value).IsFilled);
            Assert.Equal(8, Remaining(lot));
        }

        [Fact]
        public void Allocate_AKitItemThatIsFilled_IsRefusedAndTakesNoUnits()
        {
            var (code, lot) = Stock(10, DateTime.Today.AddYears(1));
            KitItemBLL item = KitItem(code);
            // The first allocation must succeed, so the second one meets an item that is already
            // filled.
            Assert.Equal(KitItemAllocationResults.Success, Allocate(item, lot, 2).Status);

            KitItemAllocateResult result = Allocate(item, lot, 2);

            Assert.Equal(KitItemAllocationResults.Error, result.Status);
            Assert.Equal("Kit Item is already filled", Assert.Single(result.Errors));
            // The count is still 8, because the refused second allocation took nothing.
            Assert.Equal(8, Remaining(lot));
        }

        [Fact]
        public void Allocate_AKitItemWhileAnotherUserEditsTheKit_IsRefused()
        {
            var (code, lot) = Stock(10, DateTime.Today.AddYears(1));
            KitItemBLL item = KitItem(code);
            // A logical-lock row on the KIT table for the item's kit, held under another user
            // name, marks the kit as being edited; the allocater refuses and names that user.
            var held = clinic.Factory.Create<LogicalLockBLL>();
            held.TableName = "KIT";
            held.RecordId = item.KitId;
            held.LockUser = "someone.else";
            held.LockDate = DateTime.Now;
            held.Save();

            try
            {
                KitItemAllocateResult result = Allocate(item, lot, 2);

                Assert.Equal("Kit currently being edited by someone.else", Assert.Single(result.Errors));
                Assert.False(clinic.Finder.Load<KitItemBLL>(item.KitItemId.Value).IsFilled);
                Assert.Equal(10, Remaining(lot));
            }
            finally
            {
                // The lock row is deleted in finally, so it is removed even when an assertion
                // fails.
                held.Delete();
            }
        }
    }
}
