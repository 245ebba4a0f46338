/*
 * Builds an add-fill request from an existing medication fill. The parameterless constructor
 * leaves every field at its default. The second constructor copies the fill's descriptive, date
 * and quantity fields and attaches the given lot allocations.
 */
using System.Collections.Generic;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
/// Presentation model: AddMedFillModel
/// </summary>
public class AddMedFillModel : AddMedFillModelBase
{
    public AddMedFillModel()
    {

    }

    public AddMedFillModel(MedicationFillModel from, List<LotAllocationModel> allocations)
    {
        Description = from.Description;
        MedicationId = from.MedicationId;
        Billable = from.Billable;
        Medid = from.Medid;
        Pmid = from.Pmid;
        Code = from.Code;
        FillDate = from.FillDate;
        QuantityFilled = from.QuantityFilled;
        Sig = from.Sig;
        SpecialInstructions = from.SpecialInstructions;
        PrescriptionNumber = from.PrescriptionNumber;
        InternalNote = from.InternalNote;
        NabpNumber = from.NabpNumber;
        LocationDescription = from.LocationDescription;
        ShowOnStatement = from.ShowOnStatement;
        DispenseDate = from.DispenseDate;
        // The list is assigned by reference, so later changes to it show through this model.
        LotAllocations = allocations;
    }


}
