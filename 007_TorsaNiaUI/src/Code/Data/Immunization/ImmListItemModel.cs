/*
 * Flattens vaccines, titers, disease incidences, exemptions, exposures and TB info into one row
 * shape for a grouped list. The constructor that takes an ImmListType makes a group header whose
 * UniqueId is the bare enum name. Each record constructor sets ParentId to that same name, so the
 * record falls under its header. Its own UniqueId comes from MakeUniqueId, which keeps ids apart
 * across types that share an ObjectId. Dates become short-date strings in the current culture, and
 * a null date gives a null DateValue.
 */
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmListItemModel
    {
        public ImmListItemModel()
        {
        }

        /// <summary>
        /// Header rows carry only UniqueId and ImmTypeText. For Titer, UniqueId is "Titer", which
        /// equals the ParentId of every titer row.
        /// </summary>
        public ImmListItemModel(ImmListType type)
        {
            UniqueId = type.ToString();
            ImmTypeText = EnumHelper.GetEnumDescription(type);
        }

        public ImmListItemModel(ImmunizationModel from)
        {
            // ImmListType must be set first because ParentId and UniqueId below read it back.
            ImmListType = ImmListType.Vaccine;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmunizationId;
            Name = from.DisplayText;
            Description = from.Note;
            DateValue = from.ImmunizationDate?.ToShortDateString();
            OnSiteText = from.OnSiteDisplay;
            // Only vaccine rows fill OnSite and OnSiteText, and a null OnSite counts as false.
            OnSite = from.OnSite ?? false;
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public ImmListItemModel(ImmTiterModel from)
        {
            ImmListType = ImmListType.Titer;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmTiterId;
            Name = EnumHelper.GetEnumDescription(from.TargetDisease);
            Description = from.Description;
            DateValue = from.TiterDate?.ToShortDateString();
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public ImmListItemModel(ImmDiseaseIncidenceModel from)
        {
            ImmListType = ImmListType.DiseaseIncidence;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmDiseaseIncidenceId;
            Name = EnumHelper.GetEnumDescription(from.TargetDisease);
            Description = from.Note;
            DateValue = from.IncidenceDate?.ToShortDateString();
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public ImmListItemModel(ImmExemptionModel from)
        {
            // Exemption rows get no DateValue, and their Name is "Global" when no disease is
            // targeted.
            ImmListType = ImmListType.Exemption;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmExemptionId;
            Name = from.Disease;
            Description = from.AdditionalText;
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public ImmListItemModel(ImmExposureModel from)
        {
            ImmListType = ImmListType.Exposure;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmExposureId;
            Name = EnumHelper.GetEnumDescription(from.ExposureType);
            Description = from.Note;
            DateValue = from.ExposureDate?.ToShortDateString();
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public ImmListItemModel(ImmTBInfoModel from)
        {
            ImmListType = ImmListType.TBInfo;
            // Only TB rows carry ImmTbInfoType, which also supplies their Name.
            ImmTbInfoType = from.ImmTbInfoType;
            ParentId = ImmListType.ToString();
            ObjectId = from.ImmTbInfoId;
            Name = EnumHelper.GetEnumDescription(from.ImmTbInfoType);
            Description = from.AdditionalText;
            DateValue = from.Date?.ToShortDateString();
            UniqueId = MakeUniqueId(this.ImmListType, this.ObjectId);
        }

        public string UniqueId { get; set; }
        public string ParentId { get; set; }
        public ImmListType ImmListType { get; set; }
        public ImmTbInfoType? ImmTbInfoType { get; set; }
        public string ImmTypeText { get; set; }
        public int? ObjectId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string DateValue { get; set; }
        public string OnSiteText { get; set; }
        public bool OnSite { get; set; }
        public string AddlDemoFieldName { get; set; }

        /// <summary>
        /// For Vaccine and 12 this returns "Vaccine_12", and a null objectId gives "Vaccine_".
        /// </summary>
        public static string MakeUniqueId(ImmListType type, int? objectId)
        {
            return $"{type.ToString()}_{objectId}";
        }
    }
}
