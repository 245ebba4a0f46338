/*
 * Builds medication fills. Each of the three overloads starts from MedicationFillFactory.Create
 * and then copies values from whichever request type is passed. The AddMedFillArg overload copies
 * the full set of fill fields and records the injected user as filler and dispenser. The AddMedArg
 * overload sets only the prescription number, any inventory transactions and an optional dispense
 * mark. For Local medications, both of those overloads turn each allocation into a pending
 * inventory transaction through CreateLocalInventoryTransactions.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Inventory;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedFillCreator
    {
        private readonly MedicationFillFactory medicationFillFactory;
        private readonly IEntityFactory entityFactory;
        private readonly ITimeSvc timeSvc;
        /// <summary>
        /// User passed for the [CurrentUser] parameter; its UserName is written as FillUser and as
        /// the dispensing user in the AddMedFillArg overload.
        /// </summary>
        private readonly DravivelUserBLL user;
        private readonly ILITransactionFactory liTransactionFactory;

        public MedFillCreator(
            MedicationFillFactory medicationFillFactory,
            IEntityFactory entityFactory,
            ITimeSvc timeSvc,
            [CurrentUser] DravivelUserBLL user,
            ILITransactionFactory liTransactionFactory)
        {
            this.medicationFillFactory = medicationFillFactory;
            this.entityFactory = entityFactory;
            this.timeSvc = timeSvc;
            this.user = user;
            this.liTransactionFactory = liTransactionFactory;
        }

        /// <summary>
        /// Returns the factory's fill with no request values applied.
        /// </summary>
        public MedicationFillBLL CreateFill(MedicationBLL medication)
        {
            return medicationFillFactory.Create(medication);
        }

        public MedicationFillBLL CreateFill(MedicationBLL medication, AddMedFillArg addMedFillArg)
        {
            var newFill = medicationFillFactory.Create(medication);

            newFill.Sig = addMedFillArg.Sig;
            newFill.QuantityFilled = addMedFillArg.QuantityFilled;
            newFill.FillDate = addMedFillArg.FillDate;
            newFill.FillUser = user.UserName;
            newFill.DispenseDate = addMedFillArg.DispenseDate;
            // DispenseDate is assigned first, and MarkDispensed runs only when it has a value,
            // using that same date and the injected user's name; a null date leaves the fill
            // unmarked.
            if (newFill.DispenseDate.HasValue)
            {
                newFill.MarkDispensed(newFill.DispenseDate.Value, user.UserName);
            }
            newFill.SpecialInstructions = addMedFillArg.SpecialInstructions;
            newFill.InternalNote = addMedFillArg.InternalNote;
            newFill.NabpNumber = addMedFillArg.NabpNumber;
            newFill.LocationDescription = addMedFillArg.LocationDescription;
            newFill.Code = addMedFillArg.Code;
            newFill.PrescriptionNumber = addMedFillArg.PrescriptionNumber;
            // A null Billable or ShowOnStatement in the request becomes false on the fill.
            newFill.Billable = addMedFillArg.Billable ?? false;
            newFill.ShowOnStatement = addMedFillArg.ShowOnStatement ?? false;

            // Description, Medid and Pmid come from the request only for InOffice medications;
            // other types keep what the factory set.
            if (medication.MedicationType == MedicationType.InOffice)
            {
                newFill.Description = addMedFillArg.Description;
                newFill.Medid = addMedFillArg.Medid;
                newFill.Pmid = addMedFillArg.Pmid;
            }

            if (medication.MedicationType == MedicationType.Local)
            {
                newFill.PendingTransactions = CreateLocalInventoryTransactions(addMedFillArg.Transactions);
            }

            return newFill;
        }

        public MedicationFillBLL CreateFill(MedicationBLL medication, AddMedArg addMedArg)
        {
            var fill = medicationFillFactory.Create(medication);
            // The add request's RxNumber becomes the fill's PrescriptionNumber.
            fill.PrescriptionNumber = addMedArg.RxNumber;

            if (medication.MedicationType == MedicationType.Local)
            {
                fill.PendingTransactions = CreateLocalInventoryTransactions(addMedArg.Transactions);
            }

            // The dispense time is the time service's Now, and the user name comes from the
            // medication's CommonFieldsSetter, not from the injected user.
            if (addMedArg.MarkAsDispensed)
            {
                fill.MarkDispensed(timeSvc.Now, medication.CommonFieldsSetter.UserName);
            }

            return fill;
        }

        public List<LITransactionBLL> CreateLocalInventoryTransactions(IList<LITransDispenseArg> dispenseAllocs)
        {
            // Creates one transaction per allocation, in list order; an empty list yields an empty
            // list.
            return dispenseAllocs.Select(lotTrans => liTransactionFactory.Create(lotTrans)).ToList();
        }
    }
}
