/*
 * Turns a stored end-user report into a PDF HTTP response and lists the prompts a caller must fill
 * in. GetParameters deserializes the report and attaches lookup rows to each prompt so a client
 * can build its input form. Process runs in a fixed order: CanAccess, deserialize, bind
 * query-string values to the non-read-only prompts by position, then render. Any failing step
 * returns its error response at once, and later steps never run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Query.Dynamic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.Query.ParamLookupSource;
using SelveMex.Common.BLL.Report;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.UI.Report;
using Microsoft.Extensions.Logging;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Report;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Report
{
	/// <summary>
	/// Holds no per-request state beyond the injected services, so a single instance can serve both
	/// listing and printing.
	/// </summary>
	public class EndUserReportAdapter
	{
		private readonly IPrefMgr prefMgr;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly IDB db;
		private readonly ParameterPromptHelper parameterPromptHelper;

		public EndUserReportAdapter(IPrefMgr prefMgr, IHTTPResponseMaker responseMaker, IDB db, ParameterPromptHelper parameterPromptHelper)
		{
			this.prefMgr = prefMgr;
			this.responseMaker = responseMaker;
			this.db = db;
			this.parameterPromptHelper = parameterPromptHelper;
		}

		public List<ParameterPromptModel> GetParameters(ReportBLL report)
		{
			// The `as` cast means a stored report that isn't an EndUserReport, or has no current
			// query, yields an empty prompt list rather than an exception.
			var rb = SerializationHelper.ObjectFromByteArray<ReportBase>(report.ReportContents) as EndUserReport;
			if (rb?.CurrentQuery == null)
				return new List<ParameterPromptModel>();

			// The helper must be attached to the query before its prompts are read.
			rb.CurrentQuery.InitializeParameterPromptHelper(parameterPromptHelper);
			return rb.ParameterPrompts.Select(pp => new ParameterPromptModel(pp, BuildLookupItems(pp))).ToList();
		}

		/// <summary>
		/// Runs the prompt's lookup query against this adapter's database and reads column 0 as an
		/// integer id and column 1 as the text; every item is marked active. A prompt without
		/// lookup support returns an empty list.
		/// </summary>
		private List<LookupItem> BuildLookupItems(ParameterPrompt pp)
		{
			var ret = new List<LookupItem>();
			if (!pp.SupportsLookup || pp.LookupSource == null)
				return ret;

			// A direct cast, so a lookup source of any other type throws InvalidCastException
			// here.
			var qls = (QueryLookupSource) pp.LookupSource;
			qls.QueryInfo.DB = db;
			qls.QueryInfo.InitializeParameterPromptHelper(parameterPromptHelper);
			foreach (DataRow row in qls.QueryInfo.Execute().Tables[0].Rows)
			{
				ret.Add(new LookupItem()
				{
					Id = int.Parse(row[0].ToString()),
					Description = row[1].ToString(),
					Active = true
				});
			}

			return ret;
		}

		public HttpResponseMessage Process(HttpRequestMessage request, ReportBLL report)
		{
			var badResponse = CanAccess(request, report);
			if (badResponse != null)
				return badResponse;

			// Unlike GetParameters this is a hard cast, so a report of another type throws
			// InvalidCastException instead of returning an error response.
			var rb = (EndUserReport)SerializationHelper.ObjectFromByteArray<ReportBase>(report.ReportContents);

			rb.CurrentQuery?.InitializeParameterPromptHelper(parameterPromptHelper);
			var paramResponse = SetParameterValues(rb, request);
			if (paramResponse != null)
				return paramResponse;

			return InternalPrint(rb);
		}

		/// <summary>
		/// Returns null when values were bound or nothing needed binding, and otherwise returns a
		/// 400 response.
		/// </summary>
		private HttpResponseMessage SetParameterValues(EndUserReport rb, HttpRequestMessage request)
		{
			if (rb.CurrentQuery == null)
				return null;

			var parameters = rb.CurrentQuery.ParameterPrompts.Where(p => !p.ReadOnly);
			if (parameters.Count() == 0)
				return null;

			// Values are matched to prompts by position, not by key name. For example, with two
			// editable prompts, "?a=5&b=2020-01-01" gives "5" to the first prompt and the date to
			// the second. Three keys for those two prompts is rejected with "Expecting 2 received
			// 3".
			var qs = request.RequestUri.ParseQueryString();
			if (parameters.Count() != qs.Count)
				return responseMaker.CreateBadRequestResponse(request, $"Incorrect number of parameters.  Expecting {parameters.Count()} received {qs.Count}.");

			int i = 0;
			foreach (var param in parameters)
			{
				var response = ParseAndSetParam(request, param, qs[i]);
				if (response != null)
					return response;
				i++;
			}

			return null;
		}

		/// <summary>
		/// Converts the raw text by the prompt's data type and stores it on the prompt; integers
		/// must also pass ParameterValidator. Parse failures become a 400 response that names the
		/// prompt label and echoes the value.
		/// </summary>
		private HttpResponseMessage ParseAndSetParam(HttpRequestMessage request, ParameterPrompt pp, string queryParm)
		{
			try
			{
				switch (pp.DataType)
				{
					case DataType.Date:
						pp.ParameterValue = DateTime.Parse(queryParm);
						break;
					case DataType.Decimal:
					case DataType.Currency:
						pp.ParameterValue = decimal.Parse(queryParm);
						break;
					case DataType.Integer:
					case DataType.ShortInteger:
						var parmVal = int.Parse(queryParm);
						var val = new ParameterValidator(db, parameterPromptHelper);
						var error = val.ValidateIntParameter(pp, parmVal);
						if (error != null)
						{
							return responseMaker.CreateBadRequestResponse(request, error);
						}
						
						pp.ParameterValue = parmVal;
						break;
					case DataType.Boolean:
						// The match ignores case, so "true" or "TRUE" gives 1; any other text, or
						// null, gives 0.
						pp.ParameterValue = queryParm?.ToUpper() == "TRUE" ? 1 : 0;
						break;
					case DataType.Text:
					case DataType.Memo:
						pp.ParameterValue = queryParm;
						break;
					default:
						// This exception isn't in the catch filter below, so an unhandled data
						// type propagates to the caller rather than becoming a 400.
						throw new ArgumentOutOfRangeException($"Unexpected DataType: {pp.DataType}.");
				}
			}
			catch (Exception ex) when (ex is ParseException || ex is FormatException || ex is OverflowException)
			{
				return responseMaker.CreateBadRequestResponse(request, "Error parsing parameter " + pp.Label + " with value " + queryParm + ".  " + ex.Message);
			}

			return null;
		}

		/// <summary>
		/// ToArray copies the rendered bytes before the stream is disposed. With the default
		/// argument the download is named "file.pdf".
		/// </summary>
		protected HttpResponseMessage InternalPrint(EndUserReport rep, string fileNameSuffix =  "file")
		{
			using (var ms = new MemoryStream())
			{
				rep.PrintToStream(ms, db);
				var ret = new HttpResponseMessage(HttpStatusCode.OK);
				ret.Content = new ByteArrayContent(ms.ToArray());
				ret.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
				ret.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
				{
					FileName = fileNameSuffix + ".pdf"
				};
				return ret;
			}
		}

		public HttpResponseMessage CanAccess(HttpRequestMessage request, ReportBLL report)
		{
			// && binds tighter than ||, so a report author always passes; anyone else needs both
			// per-report access and a published report. IsPublished being null counts as
			// unpublished.
			if (prefMgr.ReportsAndQueries.AuthorReports || (prefMgr.CanAccessReport(report.ReportId.Value)) && report.IsPublished.GetValueOrDefault())
				return null;

			return responseMaker.CreateForbiddenResponse(request, "You do not have access to this report.");
		}
	}
}
