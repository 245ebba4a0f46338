/*
 * Carries a schedule and its slots between entity and client. The entity constructor lets the base
 * copy the schedule and adds a SlotModel for each entity slot. Mapping back copies the mapped
 * properties first, then updates entity slots whose numbers match a model slot.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scheduling
{
	[TypeScriptCodeGen]
	public class ScheduleModel : ScheduleModelBase
	{
		[PropertyDescription(Label = "Slots")]
		[TypeScriptCodeGenReference("SlotModel", "")]
		public List<SlotModel> Slots { get; set; } = new List<SlotModel>();

		public ScheduleModel()
		{
		}

		public ScheduleModel(ScheduleBLL bll) : base(bll)
		{
			// The Slots initializer has already created an empty list, so the slots are appended
			// in the entity's order.
			bll.Slots.ForEach((Slot s) => this.Slots.Add(new SlotModel(s)));
		}

		protected override void InternalMapToEntity(ScheduleBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.Front);

			foreach (Slot target in entity.Slots)
			{
				// Slots are matched by SlotNumber, not by position. Entity slots with no match
				// keep their values, and unmatched model slots are ignored, so this step never
				// adds or removes slots. If two model slots share a number, the first one wins.
				SlotModel source = this.Slots.FirstOrDefault((SlotModel x) => x.SlotNumber == target.SlotNumber);

				if (source != null)
				{
					target.SlotTypeID = source.SlotTypeId;
					target.AppointmentTypeID = source.AppointmentTypeId;
					target.BookCount = source.BookCount;
				}
			}
		}
	}
}
