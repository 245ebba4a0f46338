/*
 * Web model for a patient address. InternalMapToEntity copies each editable field onto the
 * business entity by hand, and InternalValidateAgainstEntity accepts the entity only when it
 * belongs to the same patient. The address type description and the two user-defined labels are
 * display-only and never copied to the entity.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientAddressModel : PatientAddressModelBase
    {
        public PatientAddressModel() { }
        public PatientAddressModel(PatientAddressBLL bllObj) : base(bllObj) { }

        /// <summary>
        /// Fields are assigned one by one, so a new address field needs its own line here or it
        /// will not reach the entity.
        /// </summary>
        protected override void InternalMapToEntity(PatientAddressBLL entity)
        {
            entity.PatientId = PatientId;
            entity.AddressType = AddressType;
            entity.AddressLine1 = AddressLine1;
            entity.AddressLine2 = AddressLine2;
            entity.AddressLine3 = AddressLine3;
            entity.City = City;
            entity.StateId = StateId;
            entity.ZipCode = ZipCode;
            entity.CountryId = CountryId;
            entity.Phone1 = Phone1;
            entity.Phone2 = Phone2;
            entity.EffectiveDate = EffectiveDate;
            entity.ExpirationDate = ExpirationDate;
            entity.UserDefined1 = UserDefined1;
            entity.UserDefined2 = UserDefined2;
            entity.Note = Note;
        }

        /// <summary>
        /// Only PatientId is compared; a changed address for the same patient still passes.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientAddressBLL entity)
        {
            if (PatientId != entity.PatientId) return false;

            return true;
        }

        [PropertyDescription(Label = "Address Type", Hint = "Address Type.")]
        public string AddressTypeDesc { get; set; }

        [PropertyDescription(Label = "User Defined Label 1")]
        public string UserDefined1Label { get; set; }

        [PropertyDescription(Label = "User Defined Label 2")]
        public string UserDefined2Label { get; set; }
    }
}
