/*
 * Manages patients on group appointments, optionally across the whole series; the add and remove
 * calls take a previous hash, and each of them returns a SchedulingOutcome.
 */
using SelveMex.Common.BLL.Appointment;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Scheduling
{
    public interface IGroupApptSvc
    {
        SchedulingOutcome AddPatient(int groupApptId, int patientId, bool addToSeries, int previousHash);
        SchedulingOutcome AddFromSignUpSheet(int groupApptId, bool addToSeries, int previousHash);
        SchedulingOutcome RemovePatient(int groupApptId, int patientId, bool removeFromSeries, int previousHash);
        List<GroupApptBLL> GetListFromSeries(int apptSeriesId, int? apptId);
    }
}
