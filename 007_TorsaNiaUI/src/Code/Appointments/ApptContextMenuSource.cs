namespace TorsaNia.UI.Code.Appointments
{
	 /// <summary>
   /// Indicates the UI source that raised an appointment context menu event
   /// </summary>
   public enum ApptContextMenuSource
   {
    SchedulingWorkplace,
    AppointmentList,
    PatientWP,
    ClientListWP,
    Unscheduled,
    Bookmark
   }
}
