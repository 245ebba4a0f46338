/*
 * Gathers monograph links for one medication. Provider monograph URLs come from the helper keyed
 * by Medid, and a patient monograph URL comes from a MedicationBLL built only to carry Medid and
 * Pmid. If either lookup returns null or fails, the request still succeeds and the result just
 * lacks that part; only a missing Medid is rejected.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Medication;
using TorsaNia.Web.Models.Medication;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication
{
	public class MonographController : ApiController
	{
		private readonly IEntityFactory entityFactory;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly MonographHelper monographHelper;

		public MonographController(
			IEntityFactory entityFactory,
			IHTTPResponseMaker responseMaker,
			MonographHelper monographHelper)
		{
			this.entityFactory = entityFactory;
			this.responseMaker = responseMaker;
			this.monographHelper = monographHelper;
		}

		[HttpGet]
		[PrefAccess(SelveMex.Common.BLL.Prefs.PrefName.MedicationView)]
		[Route("api/monograph")]
		public async Task<HttpResponseMessage> Get([FromUri] MonographRequestModel monographRequest)
		{			
			var response = new MonographResultModel();
			// Medid is the one required input; Pmid may be null and is passed on as is.
			if (!monographRequest.Medid.HasValue)
			{
				return responseMaker.CreateBadRequestResponse(Request, "Medid is required.");
			}

			//DrugMonographItem
			var providerMonographsUrlsResponse = await this.monographHelper.GetProviderMonographsUrlsAsync(
				monographRequest.Medid);
			// A null or unsuccessful provider response leaves DrugMonographs as the model's
			// initial collection instead of producing an error.
			if (providerMonographsUrlsResponse != null && providerMonographsUrlsResponse.IsSuccessStatusCode)
			{
				providerMonographsUrlsResponse.Response.Items.ForEach(
					m =>
					{
						response.DrugMonographs.Add(new DrugMonographModel(m));
					});
			}

			// PatientMonographUrl
			var medication = entityFactory.Create<MedicationBLL>();
			// The entity only carries Medid and Pmid into the helper; it is never saved here.
			medication.Medid = monographRequest.Medid;
			medication.Pmid = monographRequest.Pmid;
			var patientMonographUrlResponse = await monographHelper.GetPatientMonographUrlAsync(
				medication);
			if (patientMonographUrlResponse != null 
				&& patientMonographUrlResponse.IsSuccessStatusCode)
			{
				response.PatientMonographUrl = patientMonographUrlResponse.Response.Monograph.MonographUrl;
			}

			return responseMaker.CreateOkResponse(Request, response);
		}
	}
}
