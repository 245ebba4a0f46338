/*
 * Whiteboard row that splits its orders into labs, medications, procedures and immunizations by
 * their TypeDiscrim string.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data.Whiteboard
{
    public class WhiteboardModel : WhiteboardModelBase
    {
        /// <summary>
        /// Uses the appointment id as text when present, so 42 gives "42"; rows without an
        /// appointment fall back to the location name.
        /// </summary>
        public string SyntheticId => AppointmentId == null ? LocationName : AppointmentId.ToString();

        /// <summary>
        /// Each category property builds a new filtered list on every read. Orders with any other
        /// discriminator appear in none of the four lists.
        /// </summary>
        public List<WhiteboardOrderModel> Labs
        {
            get
            {
                return Orders.Where(o => o.TypeDiscrim == "LabBLL").ToList();
            }
        }

        public List<WhiteboardOrderModel> Meds
        {
            get
            {
                return Orders.Where(o => o.TypeDiscrim == "MedicationBLL").ToList();
            }
        }

        public List<WhiteboardOrderModel> Procedures
        {
            get
            {
                return Orders.Where(o => o.TypeDiscrim == "ProcedureBLL").ToList(); 
            }
        }

        public List<WhiteboardOrderModel> Immunizations
        {
            get
            {
                return Orders.Where(o => o.TypeDiscrim == "ImmunizationBLL").ToList();
            }
        }
    }
}
