/*
 * Builds an off-site PPD save request, either empty or copied field by field from a PpdModel.
 */
using TorsaNia.UI.Code.Data.Encounter.Immunizations;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public sealed class AddUpdateOffSitePpdModel : AddUpdateOffSitePpdModelBase
    {
        /// <summary>
        /// Leaves every field at its default so a caller can fill it in by hand.
        /// </summary>
        public AddUpdateOffSitePpdModel()
        {
        }

        public AddUpdateOffSitePpdModel(PpdModel from)
        {
            // The type is always forced to PPD and the source's own ImmTbInfoType is ignored,
            // whereas AddUpdatePpdModel copies it.
            ImmTbInfoType = TorsaNia.UI.Code.Data.ImmTbInfoType.PPD;
            IsNew = from.IsNew;
            RowVersion = from.RowVersion;
            Reason = from.Reason;
            Dose = from.Dose;
            Units = from.Units;
            Route = from.Route;
            Site = from.Site;
            Manufacturer = from.Manufacturer;
            Lot = from.Lot;
            ExpirationDate = from.ExpirationDate;
            Note = from.Note;
            TestDate = from.TestDate;
            TestTime = from.TestTime;
            Induration = from.Induration;
            ResultDate = from.ResultDate;
            ResultTime = from.ResultTime;
            PpdResult = from.PpdResult;
            ReadBy = from.ReadBy;
            ReadByName = from.ReadByName;
            StepNumber = from.StepNumber;
            ImmTbInfoId = from.ImmTbInfoId;
            PatientId = from.PatientId;
            InhStartDate = from.InhStartDate;
        }
    }
}
