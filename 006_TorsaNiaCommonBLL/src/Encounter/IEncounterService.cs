/*
 * Encounter and chart note operations: update, addend and lock the chart note's note; addend an
 * encounter; create, update, lock, fetch new or delete encounters; and handle tasks. Each takes
 * the current user and returns an EncounterResponse.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter
{
    public interface IEncounterService
    {
        EncounterResponse UpdateChartNoteNote(
            UpdateChartNoteNoteArg args,
            DravivelUserBLL currentUser);

        EncounterResponse AddendChartNoteNote(
            AddendChartNoteNoteArg args,
            DravivelUserBLL currentUser);

        EncounterResponse LockChartNoteNote(
            LockChartNoteNoteArg args,
            DravivelUserBLL currentUser);


        EncounterResponse Addend(
            AddendumArg args,
            DravivelUserBLL currentUser);

        EncounterResponse NewEncounter(
            IAddEncounterArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse UpdateEncounter(
            IUpdateEncounterArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse LockEncounter(
            LockEncounterArg arg,
            DravivelUserBLL currentUser);

        /// <summary>
        /// Takes a patient id and a telephone flag rather than an argument object.
        /// </summary>
        EncounterResponse GetNewEncounter(
            int patientId,
            bool telephoneEncounter,
            DravivelUserBLL currentUser);

        /// <summary>
        /// Receives the caller's transaction as its first parameter.
        /// </summary>
        EncounterResponse HandleTask(
            TransBLL trans,
            HandleTaskArg handleTaskArg,
            DravivelUserBLL currentUser);

        /// <summary>
        /// One of two overloads: this one receives the caller's transaction, while the next takes
        /// only the encounter id and user.
        /// </summary>
        EncounterResponse DeleteEncounter(
            TransBLL trans,
            int encounterId,
            DravivelUserBLL currentUser);

        EncounterResponse DeleteEncounter(
            int encounterId,
            DravivelUserBLL currentUser);
    }
}
