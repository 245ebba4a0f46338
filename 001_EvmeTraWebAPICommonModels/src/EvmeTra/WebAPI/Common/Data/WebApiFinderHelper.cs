/*
 * Resolves the record a request refers to, or produces the response to send when it cannot be
 * found. If the model has a UniqueNumber the record is loaded; otherwise a new one is created and
 * filled from the model with Mapper. LoadEntityResult carries either the record or the error
 * response.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;

namespace EvmeTra.WebAPI.Common.Data
{
	public class WebApiFinderHelper
	{
		private readonly IEntityFinder finder;
		private readonly IEntityFactory ef;
		private readonly IHTTPResponseMaker responseMaker;

		public WebApiFinderHelper(IEntityFinder finder, IEntityFactory ef, IHTTPResponseMaker responseMaker)
		{
			this.finder = finder;
			this.ef = ef;
			this.responseMaker = responseMaker;
		}

		public LoadEntityResult<T> LoadOrMap<T>(HttpRequestMessage requestMessage, EntityModelBase<T> model) where T : EntityBase
		{
			T entity;

			if (model.UniqueNumber.HasValue)
			{
				// On this path the model's values are not mapped onto the loaded record; it is
				// returned as stored.
				entity = finder.SafeLoad<T>(model.UniqueNumber.Value);
				if (entity == null)
				{
					return new LoadEntityResult<T>(null, responseMaker.CreateNotFoundResponse<T>(requestMessage, model.UniqueNumber.Value));
				}
			}
			else
			{
				entity = ef.Create<T>();
				Mapper.MapAll(model, entity, MapDirection.ToEntity);
			}

			return new LoadEntityResult<T>(entity, null);
		}
	}

	/// <summary>
	/// LoadOrMap always fills exactly one of Entity and ResponseMessage, so callers can test
	/// ResponseMessage for null.
	/// </summary>
	public class LoadEntityResult<T> where T : EntityBase
	{
		public LoadEntityResult(T entity, HttpResponseMessage responseMessage)
		{
			this.Entity = entity;
			this.ResponseMessage = responseMessage;
		}

		public T Entity { get; set; }
		public HttpResponseMessage ResponseMessage { get; set; }
	}
}
