/*
 * Declares asynchronous lookups that return either a PatientFinderView or a PatientModel.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public interface IPatientFinderSvc
    {
        public Task<PatientFinderView> FindView();
        public Task<PatientModel> FindPatient();
    }
}
