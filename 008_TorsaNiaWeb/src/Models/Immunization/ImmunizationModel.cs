/*
 * Defines six web models for TB information records, one per BLL type: Qftg, Treatment, TSpot,
 * MtbRif, InhalationTherapy and ChestXRay. Each pins ImmTbInfoType to a fixed value and is built
 * from its entity through its base class. Each copies every matching property back onto the entity
 * and accepts an entity only when both PatientId and ImmTbInfoId match. Apart from the entity type
 * and the pinned value, the six are alike.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
    [TypeScriptCodeGen]
    public class QftgModel : QftgModelBase
    {
        /// <summary>
        /// The getter returns a constant, so reads give QFTG whatever a caller or deserializer
        /// assigns through any inherited setter.
        /// </summary>
        public override ImmTbInfoType? ImmTbInfoType
        {
            get { return SelveMex.Common.BLL.ImmTbInfoType.QFTG; }
        }

        public QftgModel()
        {
        }

        public QftgModel(QftgBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(QftgBLL entity)
        {
            // No property is excluded from the copy onto the entity.
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(QftgBLL entity)
        {
            // Example: PatientId 5 and ImmTbInfoId 12 checked against an entity with 5 and 13
            // gives false, because both IDs must match.
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }

    [TypeScriptCodeGen]
    public class TreatmentModel : TreatmentModelBase
    {
        public override ImmTbInfoType? ImmTbInfoType
        {
            // Pinned like the other models; reads always give Treatment.
            get { return SelveMex.Common.BLL.ImmTbInfoType.Treatment; }
        }

        public TreatmentModel()
        {
        }

        public TreatmentModel(TreatmentBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(TreatmentBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(TreatmentBLL entity)
        {
            // Same rule as the other models: equal PatientId and equal ImmTbInfoId, and nothing
            // else is compared.
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }

    [TypeScriptCodeGen]
    public class TSpotModel : TSpotModelBase
    {
        public override ImmTbInfoType? ImmTbInfoType
        {
            // Reads always give TSpot.
            get { return SelveMex.Common.BLL.ImmTbInfoType.TSpot; }
        }

        public TSpotModel()
        {
        }

        public TSpotModel(TSpotBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(TSpotBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(TSpotBLL entity)
        {
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }

    [TypeScriptCodeGen]
    public class MtbRifModel : MtbRifModelBase
    {
        public override ImmTbInfoType? ImmTbInfoType
        {
            // This model reports NAATestTb, not a value named after the class.
            get { return SelveMex.Common.BLL.ImmTbInfoType.NAATestTb; }
        }

        public MtbRifModel()
        {
        }

        public MtbRifModel(MtbRifBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(MtbRifBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(MtbRifBLL entity)
        {
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }

    [TypeScriptCodeGen]
    public class InhalationTherapyModel : InhalationTherapyModelBase
    {
        public override ImmTbInfoType? ImmTbInfoType
        {
            // Reads always give Inh for this model.
            get { return SelveMex.Common.BLL.ImmTbInfoType.Inh; }
        }

        public InhalationTherapyModel()
        {
        }

        public InhalationTherapyModel(InhalationTherapyBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(InhalationTherapyBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(InhalationTherapyBLL entity)
        {
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }

    [TypeScriptCodeGen]
    public class ChestXRayModel : ChestXRayModelBase
    {
        public override ImmTbInfoType? ImmTbInfoType
        {
            // Reads always give XRay for this model.
            get { return SelveMex.Common.BLL.ImmTbInfoType.XRay; }
        }

        public ChestXRayModel()
        {
        }

        public ChestXRayModel(ChestXRayBLL immBll) : base(immBll)
        {
        } 

        protected override void InternalMapToEntity(ChestXRayBLL entity)
        {
            Mapper.MapAllExcept(this, entity, MapDirection.ToEntity, new List<string>());
        }

        protected override bool InternalValidateAgainstEntity(ChestXRayBLL entity)
        {
            // As above, only the two IDs are compared; other fields of the entity may differ.
            return PatientId == entity.PatientId && ImmTbInfoId == entity.ImmTbInfoId;
        }
    }
}
