/*
 * Exemption model that starts with Global set to false and exposes a display name for its target
 * disease.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public sealed class ImmExemptionModel : ImmExemptionModelBase
    {
        public ImmExemptionModel()
        {
            Global = false;
        }

        public string Disease
        {
            get
            {
                // A missing TargetDisease shows as "Global", whatever the Global flag holds.
                if (!TargetDisease.HasValue)
                {
                    return "Global";
                }
                return EnumHelper.GetEnumDescription(TargetDisease);
            }
        }
    }
}
