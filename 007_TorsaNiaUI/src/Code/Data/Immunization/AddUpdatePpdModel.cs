/*
 * Builds an encounter PPD save request, either empty or copied field by field from a PpdModel.
 */
using TorsaNia.UI.Code.Data.Encounter.Immunizations;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public sealed class AddUpdatePpdModel : AddUpdatePpdModelBase
    {
        public AddUpdatePpdModel()
        {
        }

        public AddUpdatePpdModel(PpdModel from)
        {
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
            // Unlike the off-site request, the TB info type is taken from the source rather than
            // fixed to PPD.
            ImmTbInfoType = from.ImmTbInfoType;
            InhStartDate = from.InhStartDate;
        }
    }
}
