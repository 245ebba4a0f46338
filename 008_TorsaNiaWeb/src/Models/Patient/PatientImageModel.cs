/*
 * Adapts a PatientImageBLL to and from a web model built on PatientImageModelBase. Building from
 * an entity maps everything except the image bytes and the change flag. Mapping back writes the
 * link ids explicitly and copies ImageData only when ImageDataChanged is set. Validation accepts
 * an entity only when its PatientId matches.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientImageModel : PatientImageModelBase
    {
        public PatientImageModel()
        {
        }

        public PatientImageModel(PatientImageBLL bllObj) :
            base(bllObj)
        {
            // ImageDataChanged is excluded as well, so a model built from an entity starts with
            // the flag false.
            Mapper.MapAllExcept(this, bllObj, MapDirection.ToModel,
                excludedProperties: new List<string> { "ImageData", "ImageDataChanged" });
        }

        protected override void InternalMapToEntity(PatientImageBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ModelToEntity,
                new List<string> { "ImageData" });

            // These link ids are assigned after the bulk map, so they overwrite whatever the
            // mapper wrote for them.
            entity.EncounterId = this.EncounterId;
            entity.AppointmentId = this.AppointmentId;
            entity.LabId = this.LabId;
            entity.RadiologyId = this.RadiologyId;
            entity.ReferralInboundId = this.ReferralInboundId;
            entity.ReferralOutboundId = this.ReferralOutboundId;
            entity.AccommodationApplicationId = this.AccommodationApplicationId;
            entity.PatientInjuryId = this.PatientInjuryId;


            // Without the flag, the entity keeps its existing image bytes, so saving other fields
            // alone leaves the image untouched.
            if (ImageDataChanged)
                entity.ImageData = this.ImageData;
        }

        protected override bool InternalValidateAgainstEntity(PatientImageBLL entity)
        {
            // Example: a model with PatientId 5 checked against an entity with PatientId 7 returns
            // false.
            return PatientId == entity.PatientId;
        }

        [PropertyDescription(Label = "Image Changed")]
        public bool ImageDataChanged { get; set; }
    }
}
