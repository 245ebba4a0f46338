/*
 * Packages a scheduling response. Each given appointment becomes an AppointmentSchedulingModel,
 * built in input order with the shared color and label services. The ids of appointments to remove
 * are passed through unchanged.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Appointment.Label;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class AppointmentSchedulingResultModel
	{
		[TypeScriptCodeGenReference("AppointmentSchedulingModel", "")]
		[PropertyDescription(Label = "Appointments")]
		public List<AppointmentSchedulingModel> Appointments { get; set; } = new List<AppointmentSchedulingModel>();
		
		/// <summary>
		/// A null appts list throws in the loop. An empty list yields an empty Appointments list.
		/// </summary>
		public AppointmentSchedulingResultModel(List<AppointmentBLL> appts, List<int> deleteAppointments, AppointmentColorService colorSvc, AppointmentLabelSvc labelSvc)
		{
			foreach (var appt in appts)
				this.Appointments.Add(new AppointmentSchedulingModel(appt, colorSvc, labelSvc));

			// The list is kept by reference, not copied, so a null argument stays null.
			this.DeleteAppointments = deleteAppointments;
		}

		[PropertyDescription(Label = "Search Date")]
		public List<int> DeleteAppointments { get; set; }
	}
}
