/*
 * Builds an off-site immunization save request by copying fields from an ImmunizationModel, with
 * ImmunizationDate becoming Date.
 */
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using System.Linq;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public sealed class AddUpdateOffSiteImmModel : AddUpdateOffSiteImmModelBase
    {
        /// <summary>
        /// A null source throws a NullReferenceException on the first field read.
        /// </summary>
        public AddUpdateOffSiteImmModel(ImmunizationModel from)
        {
            PatientId = from.PatientId;
            ImmunizationId = from.ImmunizationId;
            VaccineType = from.VaccineType;
            CustomVaccineTypeId = from.CustomVaccineTypeId;
            Date = from.ImmunizationDate;
            // The three nullable flags become false when the source leaves them null.
            IncludeInComplianceCheck = from.IncludeInComplianceCheck ?? false;
            Verified = from.Verified ?? false;
            OnSite = from.OnSite ?? false;
            DoseNumber = from.DoseNumber;
            SeriesComplete = from.SeriesComplete;
            Note = from.Note;
            RowVersion = from.RowVersion;
        }
    }
}
