/*
 * Creates the new medication for a DradaRa renewal, either by approving the requested drug or by
 * replacing it with a favorite or a chosen MedId. Both paths start in GetRenewalArg, which loads
 * the renewal, checks that it has an encounter the current user can access, loads that encounter
 * and parses the stored renewal request into renewal args. Approval fills those args from the
 * caller and hands them to IDradaraRenewalMedCreator. Replacement builds a med through
 * MedicationFactory and lets the creator populate it. Failures found by these checks come back as
 * a DradaRaRenewalMedBuilderResponse that holds an error instead of a medication.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Interfaces.Transport;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
	public class DradaRaRenewalMedBuilder
	{
		readonly IEntityFinder finder;
		readonly DravivelUserBLL currentUser;
		readonly MedicationInterfaceFinder interfaceFinder;
		readonly IDradaraRenewalMedCreator medCreator;
		readonly IAccessCheck accessCheck;
		readonly MedicationFactory medFactory;
		readonly MedicationFinderViewSvc medFinder;

		public DradaRaRenewalMedBuilder(IEntityFinder finder,
			[CurrentUser] DravivelUserBLL currentUser,
			MedicationInterfaceFinder interfaceFinder,
			IDradaraRenewalMedCreator medCreator,
			IAccessCheck accessCheck,
			MedicationFactory medFactory,
			MedicationFinderViewSvc medFinder)
		{
			this.finder = finder;
			this.currentUser = currentUser;
			this.interfaceFinder = interfaceFinder;
			this.medCreator = medCreator;
			this.accessCheck = accessCheck;
			this.medFactory = medFactory;
			this.medFinder = medFinder;
		}

		/// <summary>
		/// Copies the caller's refills, prior auth and note onto the parsed args. When the caller
		/// gives no supervising provider, it falls back to the current user's own supervising
		/// provider, and it stays null if the user is not a ProviderBLL.
		/// </summary>
		public DradaRaRenewalMedBuilderResponse CreateApproved(IDradaRaApprovedArgs approvedArgs)
		{
			var argResult = GetRenewalArg(approvedArgs.DradaRaRenewalId);
			if (argResult.Error != null)
			{
				return new DradaRaRenewalMedBuilderResponse(argResult.Error);
			}
			var renewalArgs = argResult.Args;
			var renewal = argResult.Renewal;
			var encounter = argResult.Encounter;

			renewalArgs.SupervisingProviderId = approvedArgs.SupervisingProviderId ?? (currentUser as ProviderBLL)?.SupervisingProviderId;
			renewalArgs.Refills = approvedArgs.Refills;
			renewalArgs.PriorAuth = approvedArgs.PriorAuth;
			renewalArgs.Note = approvedArgs.Note;

			var interfaceId = GetInterfaceId();
			// A renewal with no MedicationId leaves MedicationToRenew unset.
			if (renewal.MedicationId != null)
				renewalArgs.MedicationToRenew = finder.SafeLoad<MedicationBLL>(renewal.MedicationId.Value);
			var createResult = medCreator.Create(encounter, renewalArgs, interfaceId);
			// The creator reports failure through a non-empty ErrorMessage, which is turned into a
			// validation error response.
			if (!string.IsNullOrEmpty(createResult.ErrorMessage))
			{
				return new DradaRaRenewalMedBuilderResponse(new ValidationErrors(createResult.ErrorMessage));
			}

			var newMed = createResult.Medication;
			// These are set after Create, so the returned med carries the renewal's prescription
			// number and links back to the renewal.
			newMed.PrescriptionNumber = renewalArgs.PrescriptionNumber;
			newMed.DradaraRenewalId = renewalArgs.DradaraRenewalId;

			return new DradaRaRenewalMedBuilderResponse(createResult.Medication);
		}

		/// <summary>
		/// Uses GetRenewalArg for its checks, the args and the encounter. The replacement drug
		/// comes from the caller's favorite or MedId, and the creator then fills the rest of the
		/// med from the renewal args.
		/// </summary>
		public DradaRaRenewalMedBuilderResponse CreateReplaced(IDradaRaReplacedArgs replacedArgs)
		{
			var argResult = GetRenewalArg(replacedArgs.DradaRaRenewalId);
			if (argResult.Error != null)
			{
				return new DradaRaRenewalMedBuilderResponse(argResult.Error);
			}
			var renewalArgs = argResult.Args;
			var encounter = argResult.Encounter;
			
			// Only the encounter id is passed on, so CreateReplacementMed loads the encounter a
			// second time.
			var replacementArgs = CreateReplacementMed(replacedArgs, encounter.EncounterId);
			if (replacementArgs.Error != null)
			{
				return new DradaRaRenewalMedBuilderResponse(replacementArgs.Error);
			}
			var newMed = replacementArgs.Medication;

			medCreator.PopulateReplacementMed(newMed, renewalArgs, GetInterfaceId());

			return new DradaRaRenewalMedBuilderResponse(newMed);
		}

		/// <summary>
		/// Runs its checks in order and returns the first failure: renewal not found, renewal
		/// without an encounter, no access for the current user, encounter not found, interface
		/// task not found. The task's Payload is parsed with RxRenewalRequestMessage.FromXMLMessage
		/// and combined with the renewal into DradaraRenewalArgsV2.
		/// </summary>
		private GetRenewalArgResult GetRenewalArg(int? dradaRaRenewalId)
		{
			var renewal = finder.SafeLoad<DradaraRenewalBLL>(dradaRaRenewalId.Value);
			if (renewal == null)
			{
				return new GetRenewalArgResult(new NotFoundError(typeof(DradaraRenewalBLL), dradaRaRenewalId.Value));
			}
			if (renewal.EncounterId == null)
			{
				return new GetRenewalArgResult(new ValidationErrors("Encounter not created."));
			}
			if (!accessCheck.Encounter(renewal.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
			{
				return new GetRenewalArgResult(new ForbiddenError($"You do not have access to Encounter with id : {renewal.EncounterId}."));
			}
			var encounter = finder.SafeLoad<EncounterBLL>(renewal.EncounterId.Value);
			if (encounter == null)
			{
				return new GetRenewalArgResult(new NotFoundError(typeof(EncounterBLL), renewal.EncounterId.Value));
			}
			var interfaceTask = finder.SafeLoad<InterfaceTaskBLL>(renewal.InterfaceTaskId.Value);
			if (interfaceTask == null)
			{
				return new GetRenewalArgResult(new NotFoundError(typeof(InterfaceTaskBLL), renewal.InterfaceTaskId.Value));
			}
			var rxRenewalRequestMessage = RxRenewalRequestMessage.FromXMLMessage(interfaceTask.Payload);
			var renewalArgs = new DradaraRenewalArgsV2(renewal, rxRenewalRequestMessage);

			return new GetRenewalArgResult(renewalArgs, renewal, encounter);
		}

		/// <summary>
		/// When both a favorite and a Medid are given, the favorite is used. Whichever source is
		/// used is marked Prescription before MedicationFactory builds the med for the encounter.
		/// If neither is given, the method throws ArgumentException instead of returning an error.
		/// </summary>
		private GetReplacementMedResult CreateReplacementMed(IDradaRaReplacedArgs replacedArgs, int? encounterId)
		{
			var encounter = finder.SafeLoad<EncounterBLL>(encounterId.Value);
			if (encounter == null)
			{
				return new GetReplacementMedResult(new NotFoundError(typeof(EncounterBLL), encounterId.Value));
			}
			if (replacedArgs.MedicationFavoriteId != null)
			{
				var fav = finder.SafeLoad<MedicationFavoriteBLL>(replacedArgs.MedicationFavoriteId.Value);
				if (fav == null)
				{
					return new GetReplacementMedResult(new NotFoundError(typeof(MedicationFavoriteBLL),
						replacedArgs.MedicationFavoriteId.Value));
				}
				fav.MedicationType = MedicationType.Prescription;
				return new GetReplacementMedResult(medFactory.Create(fav, encounter));
			}
			if (replacedArgs.Medid != null)
			{
				var mfv = medFinder.SafeLoad(replacedArgs.Medid);
				if (mfv == null)
				{
					return new GetReplacementMedResult(new NotFoundError($"Could not find Medication with MedId {replacedArgs.Medid}."));
				}
				mfv.MedicationType = MedicationType.Prescription;
				return new GetReplacementMedResult(medFactory.Create(mfv, encounter));
			}
			throw new ArgumentException("Must provide either MedicationFavoriteId or Medid");
		}

		/// <summary>
		/// Picks the first medication interface whose transporter is TransportDradaRaOutV2; LINQ
		/// First throws InvalidOperationException when no interface matches.
		/// </summary>
		private int GetInterfaceId()
		{
			return interfaceFinder.GetMedInterfaces()
				.First(i => i.Transporter is TransportDradaRaOutV2)
				.InterfaceId.Value;
		}
	}

	/// <summary>
	/// Each constructor sets only one of Medication and Error, and HasError tells the two cases
	/// apart.
	/// </summary>
	public class DradaRaRenewalMedBuilderResponse : IResponseError
	{
		public DradaRaRenewalMedBuilderResponse(MedicationBLL medication)
		{
			Medication = medication;
		}

		public DradaRaRenewalMedBuilderResponse(ResponseErrorBase error)
		{
			Error = error;
		}
		
		public MedicationBLL Medication { get; }

		public ResponseErrorBase Error { get; }

		public bool HasError => Error != null;
	}
}
