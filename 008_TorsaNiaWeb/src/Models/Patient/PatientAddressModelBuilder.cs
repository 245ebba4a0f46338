/*
 * Turns a business-layer patient address into its view model, adding a readable address-type
 * description and two user-defined field labels taken from preferences.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.Util;

namespace TorsaNia.Web.Models.Patient
{
    public class PatientAddressModelBuilder
    {
        private readonly IPrefMgr prefMgr;

        public PatientAddressModelBuilder(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        public PatientAddressModel Build(PatientAddressBLL patientAddressBLL)
        {
            var model = new PatientAddressModel(patientAddressBLL);
            // Skipped when the model has no address type, so a missing type never reaches the
            // converter.
            if(model.AddressType.HasValue)
            model.AddressTypeDesc = EnumDescConverter.GetEnumDescription(patientAddressBLL.AddressType.Value);

            // A null or empty preference label falls back to fixed text; an unset label 1 shows
            // "User Defined 1".
            model.UserDefined1Label = string.IsNullOrEmpty(prefMgr.PatientWorkPlace.PatientAddressLabel1) ? "User Defined 1" : prefMgr.PatientWorkPlace.PatientAddressLabel1;
            model.UserDefined2Label = string.IsNullOrEmpty(prefMgr.PatientWorkPlace.PatientAddressLabel2) ? "User Defined 2" : prefMgr.PatientWorkPlace.PatientAddressLabel2;

            return model;
        }
    }
}
