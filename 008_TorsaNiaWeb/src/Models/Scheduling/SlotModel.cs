/*
 * Client copy of one schedule slot holding its number, slot type, appointment type and book count.
 * ScheduleModel uses SlotNumber to match edited slots back to the entity's slots.
 */
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class SlotModel : ModelBase
	{
		public SlotModel()
		{
		}

		public SlotModel(Slot slot)
		{
			this.SlotNumber = slot.SlotNumber;
			this.SlotTypeId = slot.SlotTypeID;
			this.AppointmentTypeId = slot.AppointmentTypeID;
			this.BookCount = slot.BookCount;
		}

		/// <summary>
		/// This is the key for that match, so changing it on the client makes the edit land on a
		/// different entity slot or on none.
		/// </summary>
		[PropertyDescription(Label = "Slot Number")]
		public int SlotNumber { get; set; }

		[PropertyDescription(Label = "Slot Type Id")]
		public int? SlotTypeId { get; set; }

		[PropertyDescription(Label = "Appointment Type Id")] 
		public int? AppointmentTypeId { get; set; }

		[PropertyDescription(Label = "Book Count")] 
		public int BookCount { get; set; }
	}
}
