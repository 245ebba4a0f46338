/*
 * Coordinator callbacks for the follow-up adapter that support only one thing, reporting a
 * message. ShowInfo stores a single message, which the adapter reads back through InfoMessage;
 * every other callback throws NotImplementedException.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class DradaraRenewalCoordinatorCallbacks : IDradaraRenewalCoordinatorCallbacks
    {
        /// <summary>
        /// This flag is separate from InfoMessage, so a second ShowInfo call throws even if the
        /// first message was null or empty.
        /// </summary>
        private bool showInfoCalled;
        public string InfoMessage { get; private set; }

        public void ShowInfo(string info)
        {
            if (this.showInfoCalled)
            {
                throw new InvalidOperationException("ShowInfo can only be called once per renewal processing.");
            }
            this.InfoMessage = info;
            this.showInfoCalled = true;
        }
        public bool EditEncounter(TransBLL trans, EncounterBLL encounter)
        {
            throw new NotImplementedException("EditEncounter is not implemented in DradaraFollowUpProcessorAdapter.");
        }

        public MedicationBLL FindNewMed(TransBLL trans, EncounterBLL encounter, IDradaraRenewalArgs args)
        {
            throw new NotImplementedException("FindNewMed is not implemented in DradaraFollowUpProcessorAdapter.");

        }

        public bool ShowDURIfNessecary(TransBLL trans, EncounterBLL enc, bool isControlledSubstance)
        {
            throw new NotImplementedException("ShowDURIfNessecary is not implemented in DradaraFollowUpProcessorAdapter.");
        }

        public bool ShowMedConfirmation(TransBLL trans, EncounterBLL enc, MedicationBLL med)
        {
            throw new NotImplementedException("ShowMedConfirmation is not implemented in DradaraFollowUpProcessorAdapter.");
        }
    }
}
