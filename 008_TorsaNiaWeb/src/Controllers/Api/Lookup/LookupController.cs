/*
 * Serves named lookups. Each name is upper-cased and checked against AllowableTypeDictionary,
 * which supplies the mapper for that name. Read routes call the mapper directly and sort lists by
 * description. Add and edit first pass CheckPrefs, which needs the name in AllowablePrefs plus the
 * matching permission. They then need an IEditableMapper from GetEditMapper, deserialize the body
 * to the mapper's model type, validate it, map it onto a new or found entity and hand that to the
 * save helper. Delete passes the same two gates, then marks the found entity for deletion.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.ComponentModel;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using Newtonsoft.Json;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class LookupController : ApiController
    {
        /// <summary>
        /// The Description strings are the words used in CheckPrefs' deny message, e.g. Verb.Delete
        /// gives "to delete a ...".
        /// </summary>
        public enum Verb
        {
            [Description("add")]
            Add,
            [Description("edit")]
            Edit,
            [Description("delete")]
            Delete
        }

        private readonly AllowableTypeDictionary allowableTypes;
        private readonly Util.Prefs.AllowablePrefs allowablePrefs;
        private readonly IPrefMgr prefMgr;
        private readonly WebApiSaveHelper saveHelper;
        private readonly IHTTPResponseMaker responseMaker;

        public LookupController(
            AllowableTypeDictionary allowableTypes,
            Util.Prefs.AllowablePrefs allowablePrefs,
            IPrefMgr prefMgr,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker)
        {
            this.allowableTypes = allowableTypes;
            this.allowablePrefs = allowablePrefs;
            this.prefMgr = prefMgr;
            this.saveHelper = saveHelper;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        [Route("api/lookup/{name}/{includeInactive:bool?}")]
        public HttpResponseMessage Get(
            string name,
            bool includeInactive = false)
        {
            // Upper-casing makes the name check case-blind: "labType" and "LABTYPE" reach the same
            // key. An unknown name gets 400 and no mapper is called.
            return !this.allowableTypes.ContainsKey(name.ToUpper())
                       ? this.responseMaker.CreateBadRequestResponse(this.Request, name + " is not a valid lookup")
                       : this.responseMaker.CreateOkResponse(this.Request, GetLookupItems(name, includeInactive));
        }

        /// <summary>
        /// The int constraint here and the bool constraint on the list route split requests: "/5"
        /// matches this route, "/true" matches the list route.
        /// </summary>
        [HttpGet]
        [Route("api/lookup/{name}/{id:int}")]
        public HttpResponseMessage Get(
            string name,
            int id)
        {
            return !this.allowableTypes.ContainsKey(name.ToUpper())
                       ? this.responseMaker.CreateBadRequestResponse(this.Request, name + " is not a valid lookup")
                       : this.responseMaker.CreateOkResponse(this.Request, GetLookupItem(name, id));
        }

        [HttpGet]
        [Route("api/lookup/getmany/{names}/{includeInactive:bool?}")]
        public HttpResponseMessage GetMany(
            string names,
            bool includeInactive = false)
        {
            // Keys are the names as sent, not upper-cased, and a name given twice overwrites its
            // own entry. The first invalid name returns 400 and drops the results gathered so far.
            Dictionary<string, object> res = new Dictionary<string, object>();

            foreach (string n in names.Split(','))
            {
                if (!this.allowableTypes.ContainsKey(n.ToUpper()))
                {
                    return this.responseMaker.CreateBadRequestResponse(this.Request, n + " is not a valid lookup");
                }

                res[n] = GetLookupItems(n, includeInactive);
            }

            return this.responseMaker.CreateOkResponse(this.Request, res);
        }

        private List<LookupItem> GetLookupItems(string name, bool includeInactive)
        {
            // Re-sorts by Description, so the list order does not depend on the order a mapper
            // returns.
            return this.allowableTypes.GetMapper(name.ToUpper()).GetLookups(includeInactive).OrderBy(i => i.Description).ToList();
        }

        private LookupItem GetLookupItem(string name, int id)
        {
            // Whatever the mapper returns for a missing id is sent with OK. DravivelUserMapper,
            // for example, gives NotFoundItem, not a 404.
            return this.allowableTypes.GetMapper(name.ToUpper()).Get(id);
        }

        [HttpGet]
        [Route("api/lookup/{name}/fullmodel/{includeInactive:bool}")]
        public HttpResponseMessage FullModel(string name, bool includeInactive = false)
        {
            if (!this.allowableTypes.ContainsKey(name.ToUpper()))
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, name + " is not a valid lookup");
            }

            var mapper = this.allowableTypes.GetMapper(name.ToUpper());
            return this.responseMaker.CreateOkResponse(this.Request, mapper.FullModel(includeInactive));
        }

        [HttpGet]
        [Route("api/lookup/{name}/{id:int}/fullmodel")]
        public HttpResponseMessage FullModelForId(string name, int id)
        {
            if (!this.allowableTypes.ContainsKey(name.ToUpper()))
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, name + " is not a valid lookup");
            }

            var fullModel = this.allowableTypes.GetMapper(name.ToUpper()).FullModel(id);
            // Unlike the single-item route, a null full model here becomes a 404.
            if (fullModel == null)
            {
                return this.responseMaker.CreateNotFoundResponse(this.Request, name, id);
            }

            return this.responseMaker.CreateOkResponse(this.Request, fullModel);
        }


        [HttpPost]
        [Route("api/lookup/{name}")]
        public virtual async Task<HttpResponseMessage> Post(string name)
        {
            // Permission is checked before the name is resolved, so a name absent from the allowed
            // prefs gets 403 even if it is not a valid lookup.
            var checkRes = CheckPrefs(name, Verb.Add);
            if (checkRes != null)
            {
                return checkRes;
            }

            return await InternalSave(name, true);
        }

        [HttpPut]
        [Route("api/lookup/{name}")]
        public virtual async Task<HttpResponseMessage> Put(string name)
        {
            var checkRes = CheckPrefs(name, Verb.Edit);
            if (checkRes != null)
            {
                return checkRes;
            }

            return await InternalSave(name, false);
        }

        /// <summary>
        /// isNew chooses between a fresh entity (POST) and loading the existing one by the model's
        /// UniqueNumber (PUT).
        /// </summary>
        private async Task<HttpResponseMessage> InternalSave(string name, bool isNew)
        {
            var getMapperRes = this.GetEditMapper(name);
            if (!getMapperRes.Success)
            {
                return getMapperRes.ErrorResponse;
            }

            IEditableMapper mapper = getMapperRes.Mapper;
            // The action binds no model, so the raw body is deserialized to the mapper's own model
            // type. JSON that deserializes to something other than IEntityModelBase yields null
            // and then a 400.
            IEntityModelBase model = JsonConvert.DeserializeObject(
                await Request.Content.ReadAsStringAsync(),
                mapper.ModelType) as IEntityModelBase;
            if (model == null)
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, "Invalid model type for " + name);
            }

            // Both the framework's ModelState and the model's own Validate must pass before any
            // entity is touched.
            if (!this.ModelState.IsValid || !model.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }

            // For an edit, UniqueNumber must have a value, because .Value is read before the
            // lookup.
            EntityBase entity = isNew ? mapper.CreateNewEntity() : mapper.Find(model.UniqueNumber.Value);
            if (entity == null)
            {
                return this.responseMaker.CreateNotFoundResponse(this.Request, mapper.FriendlyName, model.UniqueNumber.Value);
            }

            // After mapping, the entity is validated again through the mapper, so model rules and
            // entity rules are both enforced.
            mapper.Map(model, entity);
            if (!mapper.Validate(entity))
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, entity);
            }

            // The full-model factory is passed as a lambda, so the response model is built from
            // the entity whenever the helper invokes it, not before the save call.
            return this.saveHelper.Save(entity, this.Request, () => mapper.CreateFullModel(entity));
        }

        [NonAction]
        public HttpResponseMessage CheckPrefs(string name, Verb verb)
        {
            // The message keeps the name as sent. The null-conditional covers only the message
            // text, not the checks below.
            var denyMsg = "You do not have the privileges to "
                            + EnumDescConverter.GetEnumDescription(verb) + " a " + name?.SplitCamelCase() + ".";

            // A name with no pref entry is forbidden for every verb, whatever the user's
            // permissions.
            if (!this.allowablePrefs.ContainsEntity(name))
            {
                return this.responseMaker.CreateForbiddenResponse(this.Request, denyMsg);
            }

            bool allowed;
            if (verb == Verb.Add)
            {
                allowed = this.prefMgr.CanAdd(this.allowablePrefs.GetEntity(name));
            }
            else if (verb == Verb.Edit)
            {
                allowed = this.prefMgr.CanEdit(this.allowablePrefs.GetEntity(name));
            }
            else if (verb == Verb.Delete)
            {
                allowed = this.prefMgr.CanDelete(this.allowablePrefs.GetEntity(name));
            }
            else
            {
                // Reachable only with a Verb value outside the three declared members, e.g. one
                // cast from an integer.
                throw new DravivelException($"Unexpected verb: {verb}");
            }

            if (!allowed)
            {
                return this.responseMaker.CreateForbiddenResponse(this.Request, denyMsg);
            }

            // Null means allowed; callers return any non-null response as is.
            return null;
        }

        [NonAction]
        public GetEditMapperRes GetEditMapper(string name)
        {
            // Only the dictionary lookups use the upper-cased name; the error messages echo the
            // name as sent.
            string upperName = name.ToUpper();

            if (!this.allowableTypes.ContainsKey(upperName))
            {
                return new GetEditMapperRes(null, this.responseMaker.CreateBadRequestResponse(
                    this.Request,
                    name + " is not a valid lookup."));
            }

            // A mapper that does not implement IEditableMapper is read-only and answers 400 "is
            // not editable".
            var mapper = this.allowableTypes.GetMapper(upperName) as IEditableMapper;
            if (mapper == null)
            {
                return new GetEditMapperRes(null, this.responseMaker.CreateBadRequestResponse(
                    this.Request,
                    name + " is not editable."));
            }

            return new GetEditMapperRes(mapper, null);
        }

        /// <summary>
        /// Built with exactly one of mapper or error response in this controller. Success depends
        /// only on the mapper being non-null.
        /// </summary>
        public class GetEditMapperRes
        {
            public GetEditMapperRes(IEditableMapper mapper, HttpResponseMessage errorResponse)
            {
                this.Mapper = mapper;
                this.ErrorResponse = errorResponse;
            }

            public IEditableMapper Mapper { get; }

            public HttpResponseMessage ErrorResponse { get; }

            public bool Success => this.Mapper != null;
        }

        [HttpDelete]
        [Route("api/lookup/{name}/{id}")]
        public virtual HttpResponseMessage Delete(string name, int id)
        {
            var checkRes = CheckPrefs(name, Verb.Delete);
            if (checkRes != null)
            {
                return checkRes;
            }

            var getMapperRes = this.GetEditMapper(name);
            if (!getMapperRes.Success)
            {
                return getMapperRes.ErrorResponse;
            }

            EntityBase entity = getMapperRes.Mapper.Find(id);
            if (entity == null)
            {
                // A missing entity gives OK with a null body, so repeating a delete is not an
                // error.
                return this.responseMaker.CreateOkResponse(this.Request, null);
            }

            // The entity is marked before validation, so Validate runs against its pending
            // deletion. The save helper then performs the delete.
            entity.MarkForDeletion();

            if (!entity.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, entity);
            }

            return this.saveHelper.Delete(entity, this.Request);
        }
    }
}
