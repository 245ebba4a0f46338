/*
 * Serves schedule days through the paged entity base controller. A search filters by an inclusive
 * day range, by an optional last-update time and by division access ids. Creating and deleting
 * through this controller are forbidden. Updates copy only the note.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Scheduling;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Scheduling
{
	public class ScheduleController : ApiPagedEntityControllerBase<ScheduleBLL, ScheduleModel, ScheduleSearchArgs>
	{
		public ScheduleController(IEntityFinder finder, 
			IEntityFactory entityFactory, 
			WebApiSaveHelper saveHelper, 
			IHTTPResponseMaker responseMaker) 
			: base(finder, entityFactory, saveHelper, responseMaker)
		{
		}

		protected override Predicate[] GetPreds(ScheduleSearchArgs args)
		{
			var preds = new List<Predicate>();

			// Both bounds are truncated to the date and both are inclusive. For example, day 5 at
			// 14:00 through day 7 covers days 5, 6 and 7 in full.
			preds.Add(new Predicate("DAY", Operator.EqualOrGreater, args.StartDate.Value.Date));
			preds.Add(new Predicate("DAY", Operator.LessOrEqual, args.EndDate.Value.Date));

			if (args.UpdateDate.HasValue)
			{
				preds.Add(new Predicate("UPDATE_DATE", Operator.EqualOrGreater, args.UpdateDate));
			}

			// An empty DivisionAccessIds list adds no division filter at all, so every division is
			// included.
			if (args.DivisionAccessIds.Count > 0)
			{
				preds.Add(new Predicate("DIVISION_ACCESS_ID", Operator.In, args.DivisionAccessIds));
			}

			return preds.ToArray();
		}
		/// <summary>
		/// Post and Delete both return forbidden.
		/// </summary>
		public override HttpResponseMessage Post(ScheduleModel model)
		{
			return responseMaker.CreateForbiddenResponse(Request);
		}

		protected override void MapToEntity(ScheduleModel model, ScheduleBLL entity)
		{
			// Only Note is copied, so changes to any other field on the model are dropped when the
			// entity is saved.
			entity.Note = model.Note;
		}

		public override HttpResponseMessage Delete(int id)
		{
			return responseMaker.CreateForbiddenResponse(Request);
		}

		protected override ScheduleModel NewModel(ScheduleBLL entity)
		{
			return new ScheduleModel(entity);
		}
	}
}
