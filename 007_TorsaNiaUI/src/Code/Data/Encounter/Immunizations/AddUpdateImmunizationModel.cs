/*
 * Flattens an ImmunizationModel into the immunization save request, renaming a few fields and
 * reducing modifiers to their codes. Description, ShortDescription and Code are declared here
 * alongside the base request fields.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

/// <summary>
/// Used for both add and update since there are no child properties.
/// </summary>
public sealed class AddUpdateImmunizationModel : AddUpdateImmunizationModelBase
{
    public string? Description { get; set; }
    public string? ShortDescription { get; set; }
    public string? Code { get; set; }

    public AddUpdateImmunizationModel(ImmunizationModel model)
    {
        Description = model.Description;
        ShortDescription = model.ShortDescription;
        Code = model.Code;
        ImmunizationId = model.ImmunizationId;
        RowVersion = model.RowVersion;
        ClinicalCodeId = model.ClinicalCodeId;
        Reason = model.Reason;
        // The model's ImmunizationDate, ExpirationDate, VisProvided, VisDate and NdcCode map to
        // Date, Expiration, VISProvided, VISDate and NDCCode here.
        Date = model.ImmunizationDate;
        BillStatus = model.BillStatus;
        ShowOnStatement = model.ShowOnStatement;
        Dose = model.Dose;
        // UnitsText is the model's alias for its own Units property.
        Units = model.UnitsText;
        Route = model.Route;
        Site = model.Site;
        Manufacturer = model.Manufacturer;
        Lot = model.Lot;
        Expiration = model.ExpirationDate;
        VISProvided = model.VisProvided;
        VISDate = model.VisDate;
        NDCCode = model.NdcCode;
        DoseNumber = model.DoseNumber;
        SeriesComplete = model.SeriesComplete;
        Note = model.Note;
        WhiteboardStatus = model.WhiteboardStatus;
        // Only each modifier's Code is added, appended to whatever Modifiers already holds.
        model.Modifiers.ForEach(m => Modifiers.Add(m.Code));
    }
}
