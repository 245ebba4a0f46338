/*
 * Defines one web model per BLL type, 41 in all, each with the same three members and the
 * [TypeScriptCodeGen] attribute. A model is created either empty or from a BLL object, which is
 * passed unchanged to its base class constructor. Going the other way, each class overrides
 * InternalMapToEntity so that Mapper.MapAll copies from the model into a given BLL entity with
 * MapDirection.UIToBLL. Nothing in this file calls that override or declares any state of its own,
 * so when mapping happens and what the base classes store are decided outside these subclasses. A
 * change to the mapping pattern has to be repeated in every class.
 */
using System.Linq;
using System.Web;
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;


namespace TorsaNia.Web.Models.Lookup
{
    /// <summary>
    /// [TypeScriptCodeGen] sits on every model in this file, so a new model added here matches the
    /// others only if it carries the attribute and the same three members.
    /// </summary>
    [TypeScriptCodeGen]
	public class AdminApptTypeModel : AdminApptTypeModelBase
	{

		/// <summary>
		/// Runs only the base class's parameterless constructor, giving a model with no BLL object
		/// behind it, so code can create one with new before any entity exists.
		/// </summary>
		public AdminApptTypeModel()
		{
		}

		/// <summary>
		/// Hands the business object to the base constructor unchanged; whatever is read from it
		/// happens there, so this class adds nothing to construction.
		/// </summary>
		public AdminApptTypeModel(AdminApptTypeBLL bllObj)
			: base(bllObj)
		{
		}

		/// <summary>
		/// Overrides the base class's hook for writing into an entity; nothing in this file calls
		/// it, so the base class decides when it runs and which entity it receives.
		/// </summary>
		protected override void InternalMapToEntity(AdminApptTypeBLL entity)
		{
			// Copies from this model as source into the entity as target, with
			// MapDirection.UIToBLL marking the copy as going from the UI model toward the business
			// object; every override below makes the same call with the same argument order.
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// Same shape as AdminApptTypeModel, with HolidayBLL as both the constructor argument and the
	/// mapping target.
	/// </summary>
	[TypeScriptCodeGen]
	public class HolidayModel : HolidayModelBase
	{

		public HolidayModel()
		{
		}

		public HolidayModel(HolidayBLL bllObj)
			: base(bllObj)
		{
		}

		/// <summary>
		/// The parameter type has to match the base class's declaration of this method, so a
		/// HolidayModel can only be mapped into a HolidayBLL.
		/// </summary>
		protected override void InternalMapToEntity(HolidayBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class DravivelRoleModel : DravivelRoleModelBase
	{

		public DravivelRoleModel()
		{
		}

		/// <summary>
		/// The BLL type is written with its full namespace because its Role namespace is not among
		/// this file's using directives; the image, user-group and fee-schedule models below are
		/// qualified for the same reason.
		/// </summary>
		public DravivelRoleModel(SelveMex.Common.BLL.Role.DravivelRoleBLL bllObj)
			: base(bllObj)
		{
		}

		/// <summary>
		/// Uses the same fully qualified type as the constructor; both must name the same class for
		/// this override to match its base declaration.
		/// </summary>
		protected override void InternalMapToEntity(SelveMex.Common.BLL.Role.DravivelRoleBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ImgTypeModel : ImgTypeModelBase
	{

		public ImgTypeModel()
		{
		}

		/// <summary>
		/// ImgTypeBLL comes from an ImageIndexing namespace that is not imported, so it is
		/// qualified here and in the override.
		/// </summary>
		public ImgTypeModel(SelveMex.Common.BLL.ImageIndexing.ImgTypeBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SelveMex.Common.BLL.ImageIndexing.ImgTypeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ImgTagModel : ImgTagModelBase
	{

		public ImgTagModel()
		{
		}

		/// <summary>
		/// Like the image type model, qualified because its namespace is not in the using
		/// directives.
		/// </summary>
		public ImgTagModel(SelveMex.Common.BLL.ImageIndexing.ImgTagBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SelveMex.Common.BLL.ImageIndexing.ImgTagBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ResultStatusModel : ResultStatusModelBase
	{

		public ResultStatusModel()
		{
		}

		public ResultStatusModel(ResultStatusBLL bllObj)
			: base(bllObj)
		{
		}

		/// <summary>
		/// Only MapAll touches the entity here; the model has no per-field handling of its own.
		/// </summary>
		protected override void InternalMapToEntity(ResultStatusBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class RelationModel : RelationModelBase
	{

		public RelationModel()
		{
		}

		public RelationModel(RelationBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(RelationBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// ProblemSeverityModel and ProblemActivityModel below differ only in the BLL type they wrap.
	/// </summary>
	[TypeScriptCodeGen]
	public class ProblemSeverityModel : ProblemSeverityModelBase
	{

		public ProblemSeverityModel()
		{
		}

		public ProblemSeverityModel(ProblemSeverityBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ProblemSeverityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ProblemActivityModel : ProblemActivityModelBase
	{

		public ProblemActivityModel()
		{
		}

		public ProblemActivityModel(ProblemActivityBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ProblemActivityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// The four Referral models that follow, from urgency through scope, share this exact layout.
	/// </summary>
	[TypeScriptCodeGen]
	public class ReferralUrgencyModel : ReferralUrgencyModelBase
	{

		public ReferralUrgencyModel()
		{
		}

		public ReferralUrgencyModel(ReferralUrgencyBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ReferralUrgencyBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ReferralContactTypeModel : ReferralContactTypeModelBase
	{

		public ReferralContactTypeModel()
		{
		}

		public ReferralContactTypeModel(ReferralContactTypeBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ReferralContactTypeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ReferralInjuryTypeModel : ReferralInjuryTypeModelBase
	{

		public ReferralInjuryTypeModel()
		{
		}

		public ReferralInjuryTypeModel(ReferralInjuryTypeBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ReferralInjuryTypeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ReferralScopeModel : ReferralScopeModelBase
	{

		public ReferralScopeModel()
		{
		}

		public ReferralScopeModel(ReferralScopeBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ReferralScopeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// The Sport group runs from here through SportLevelModel; each wraps its own BLL type and maps
	/// with the same single call.
	/// </summary>
	[TypeScriptCodeGen]
	public class SportModel : SportModelBase
	{

		public SportModel()
		{
		}

		public SportModel(SportBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportStatusModel : SportStatusModelBase
	{

		public SportStatusModel()
		{
		}

		public SportStatusModel(SportStatusBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportStatusBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportSeasonModel : SportSeasonModelBase
	{

		public SportSeasonModel()
		{
		}

		public SportSeasonModel(SportSeasonBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportSeasonBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportSurfaceModel : SportSurfaceModelBase
	{

		public SportSurfaceModel()
		{
		}

		public SportSurfaceModel(SportSurfaceBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportSurfaceBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportActivityModel : SportActivityModelBase
	{

		public SportActivityModel()
		{
		}

		public SportActivityModel(SportActivityBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportActivityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportLocationModel : SportLocationModelBase
	{

		public SportLocationModel()
		{
		}

		public SportLocationModel(SportLocationBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportLocationBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportPositionModel : SportPositionModelBase
	{

		public SportPositionModel()
		{
		}

		public SportPositionModel(SportPositionBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SportPositionBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class SportLevelModel : SportLevelModelBase
	{

		public SportLevelModel()
		{
		}

		public SportLevelModel(SportLevelBLL bllObj)
			: base(bllObj)
		{
		}

		/// <summary>
		/// SportLevelBLL is the only type this override accepts; mapping into another sport lookup
		/// needs that lookup's own model.
		/// </summary>
		protected override void InternalMapToEntity(SportLevelBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// Same pattern; PrivateNoteTypeBLL is not qualified, so it resolves through the using
	/// directives or enclosing namespaces.
	/// </summary>
	[TypeScriptCodeGen]
	public class PrivateNoteTypeModel : PrivateNoteTypeModelBase
	{

		public PrivateNoteTypeModel()
		{
		}

		public PrivateNoteTypeModel(PrivateNoteTypeBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(PrivateNoteTypeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// BodyAreaModel and BodyPartModel wrap separate BLL types, so one cannot be passed where the
	/// other is expected.
	/// </summary>
	[TypeScriptCodeGen]
	public class BodyAreaModel : BodyAreaModelBase
	{

		public BodyAreaModel()
		{
		}

		public BodyAreaModel(BodyAreaBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(BodyAreaBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class BodyPartModel : BodyPartModelBase
	{

		public BodyPartModel()
		{
		}

		public BodyPartModel(BodyPartBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(BodyPartBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// The Injury group runs through InjuryOnsetModel; each model's constructor and override take
	/// the matching Injury BLL type.
	/// </summary>
	[TypeScriptCodeGen]
	public class InjuryModel : InjuryModelBase
	{

		public InjuryModel()
		{
		}

		public InjuryModel(InjuryBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjuryBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class InjurySeverityModel : InjurySeverityModelBase
	{

		public InjurySeverityModel()
		{
		}

		public InjurySeverityModel(InjurySeverityBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjurySeverityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class InjurySiteModel : InjurySiteModelBase
	{

		public InjurySiteModel()
		{
		}

		public InjurySiteModel(InjurySiteBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjurySiteBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class InjurySideModel : InjurySideModelBase
	{

		public InjurySideModel()
		{
		}

		public InjurySideModel(InjurySideBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjurySideBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class InjuryActionModel : InjuryActionModelBase
	{

		public InjuryActionModel()
		{
		}

		public InjuryActionModel(InjuryActionBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjuryActionBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class InjuryOnsetModel : InjuryOnsetModelBase
	{

		public InjuryOnsetModel()
		{
		}

		public InjuryOnsetModel(InjuryOnsetBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(InjuryOnsetBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// The mechanism, protection, environment and eligibility models follow with the same three
	/// members and no extra logic.
	/// </summary>
	[TypeScriptCodeGen]
	public class MechanismModel : MechanismModelBase
	{

		public MechanismModel()
		{
		}

		public MechanismModel(MechanismBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(MechanismBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ProtectionModel : ProtectionModelBase
	{

		public ProtectionModel()
		{
		}

		public ProtectionModel(ProtectionBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(ProtectionBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class EnvironmentModel : EnvironmentModelBase
	{

		public EnvironmentModel()
		{
		}

		public EnvironmentModel(EnvironmentBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(EnvironmentBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class EligibilityModel : EligibilityModelBase
	{

		public EligibilityModel()
		{
		}

		public EligibilityModel(EligibilityBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(EligibilityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}


	[TypeScriptCodeGen]
	public class DravivelUserGroupModel : DravivelUserGroupModelBase
	{

		public DravivelUserGroupModel()
		{
		}

		/// <summary>
		/// DravivelUserGroupBLL sits in a User BLL namespace that is not imported, so it is written
		/// in full here and in the override below.
		/// </summary>
		public DravivelUserGroupModel(SelveMex.Common.BLL.User.DravivelUserGroupBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SelveMex.Common.BLL.User.DravivelUserGroupBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}


	[TypeScriptCodeGen]
	public class FeeScheduleModel : FeeScheduleModelBase
	{

		public FeeScheduleModel()
		{
		}

		/// <summary>
		/// FeeScheduleBLL is qualified with its Financial namespace for the same reason, in both
		/// the constructor and the override.
		/// </summary>
		public FeeScheduleModel(SelveMex.Common.BLL.Financial.FeeScheduleBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(SelveMex.Common.BLL.Financial.FeeScheduleBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	/// <summary>
	/// DentalClaimSetupModel, EClaimSetupModel and CMSClaimSetupModel share one layout and differ
	/// only in the wrapped BLL type.
	/// </summary>
	[TypeScriptCodeGen]
	public class DentalClaimSetupModel : DentalClaimSetupModelBase
	{

		public DentalClaimSetupModel()
		{
		}

		public DentalClaimSetupModel(DentalClaimSetupBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(DentalClaimSetupBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class EClaimSetupModel : EClaimSetupModelBase
	{

		public EClaimSetupModel()
		{
		}

		public EClaimSetupModel(EClaimSetupBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(EClaimSetupBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class CMSClaimSetupModel : CMSClaimSetupModelBase
	{

		public CMSClaimSetupModel()
		{
		}

		public CMSClaimSetupModel(CMSClaimSetupBLL bllObj)
			: base(bllObj)
		{
		}

		protected override void InternalMapToEntity(CMSClaimSetupBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class CustomVaccineTypeModel : CustomVaccineTypeModelBase
	{

		public CustomVaccineTypeModel()
		{
		}

		/// <summary>
		/// The empty-braces form behaves like the multi-line constructors above; it only forwards
		/// to the base constructor.
		/// </summary>
		public CustomVaccineTypeModel(CustomVaccineTypeBLL bllObj)
			: base(bllObj) { }

		protected override void InternalMapToEntity(CustomVaccineTypeBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}
	}

	[TypeScriptCodeGen]
	public class ReactionSeverityModel : ReactionSeverityModelBase
	{

		public ReactionSeverityModel()
		{
		}

		public ReactionSeverityModel(ReactionSeverityBLL bllObj)
			: base(bllObj) { }

		/// <summary>
		/// Final override of the file; like the rest it maps only through MapAll, so this model
		/// adds no behaviour beyond what the base class and Mapper supply.
		/// </summary>
		protected override void InternalMapToEntity(ReactionSeverityBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.UIToBLL);
		}

    }
}
