/*
 * Carries a scheduling result: a list of appointment ids in DeleteAppointments and a list of
 * AppointmentSchedulingModel entries in Appointments. Only DeleteAppointments goes through the
 * guarded, notifying setter. Appointments is a plain auto-property, so replacing its list calls no
 * OnPropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Text.Json;
using System.Linq.Expressions;
using TorsaNia.UI.Code.Data.Scheduling;

namespace TorsaNia.UI.Code.Data
{
#pragma warning disable CS0168, CS0169, CS1573, CS1570, CS1711, CS1998
    public class AppointmentSchedulingResultModelBase : ModelBase
    {
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Search Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Search Date")]
        public virtual List<int> DeleteAppointments { get => _deleteAppointments; set{ if (value == _deleteAppointments) return; _deleteAppointments = value; OnPropertyChanged(value); }}
        /// <summary>
        /// Both lists start empty, so an instance with nothing assigned holds no deletions and no
        /// appointments rather than null.
        /// </summary>
        private List<int> _deleteAppointments = new List<int>();

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Appointments", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Appointments")]
        public virtual List<AppointmentSchedulingModel> Appointments { get; set; } = new List<AppointmentSchedulingModel>();

    }
}
