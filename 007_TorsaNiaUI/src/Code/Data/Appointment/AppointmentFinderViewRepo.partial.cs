/*
 * Read-only repository for appointment finder rows under "AppointmentFinderView". It returns one
 * row by appointment id, the rows matching search args, or all rows for a patient.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class AppointmentFinderViewRepo : RepoBase, IAppointmentFinderViewRepo
    {
        private readonly RepoUtil repoUtil;
        public AppointmentFinderViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "AppointmentFinderView";
        }

        public Task<RepoServiceResult<AppointmentFinderViewModel>> Get(int appointmentId)
        {
            var endpoint = $"{ServiceEndpoint}/{appointmentId}";
            return repoUtil.Get<AppointmentFinderViewModel>(endpoint);
        }

        public Task<RepoServiceResult<List<AppointmentFinderViewModel>>> Get(AppointmentFinderViewSearchArgsModel args)
        {
            // SkipNotification is set only for this search call; the id and patient lookups use
            // repoUtil's default options.
            var repoOptions = new RepoOptions() { SkipNotification = true };
            return repoUtil.Get<List<AppointmentFinderViewModel>, AppointmentFinderViewSearchArgsModel>(ServiceEndpoint, args, repoOptions);
        }

        public Task<RepoServiceResult<List<AppointmentFinderViewModel>>> GetForPatient(int patientId)
        {
            // For example, patientId 15 yields "AppointmentFinderView/Patient/15".
            var endpoint = $"{ServiceEndpoint}/Patient/{patientId}";
            return repoUtil.Get<List<AppointmentFinderViewModel>>(endpoint);
        }
    }
}
