/*
 * Turns a dynamic date code into a concrete date range. The id is cast to DynamicDate,
 * DynamicDateHelper fills the start and end dates, and both are returned in a
 * DynamicDateHelperModel.
 */
using System.Web.Http;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.Appointment;
using System.Web.Http.Description;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Enums;
using System;
using System.ComponentModel.Design;
using SelveMex.Common.BLL;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
	[CoverageExclude]
	public class DynamicDateController : ApiController
	{
		private readonly IHTTPResponseMaker responseMaker;

		public DynamicDateController(IHTTPResponseMaker responseMaker)
		{
			this.responseMaker = responseMaker;
		}

		[HttpGet]
		public System.Net.Http.HttpResponseMessage Get(int id)
		{
			// The enum cast does not check the id, so an undefined value reaches the helper
			// unchanged.
			DynamicDateHelper.DateRangeFromDynamicDate((DynamicDate)id, out DateTime? dateFromValue, out DateTime? dateToValue);

			return responseMaker.CreateOkResponse(Request, 
				new DynamicDateHelperModel()
				{
					EndDate = dateToValue,
					StartDate = dateFromValue
				});
		}
	}
}
