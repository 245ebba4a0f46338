/*
 * Web API endpoints for reading and writing preference values and for reporting the current user's
 * view, add, edit, delete and audit rights on entities. Each route checks names against
 * AllowablePrefs, the list of preferences and entities exposed here, and answers 400 for unknown
 * names before calling IPrefMgr. Values go through the allowable entry's ConvertForTransport when
 * read and ConvertForStorage when written. The level-specific routes parse the name into the
 * PrefName enum and have IPrefMgr.CheckLevel vet the level before fetching or updating.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Prefs;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Prefs;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Prefs
{
    public class PrefController : ApiController
    {
        private readonly IPrefMgr prefMgr;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly PrefDefMgr prefDefMgr;
        /// <summary>
        /// Injected through the CurrentUser attribute; Post checks its IsAdministrator flag and
        /// PostUserPref stores values under its DravivelUserId.
        /// </summary>
        private readonly DravivelUserBLL user;
        /// <summary>
        /// Supplies the per-preference conversion and the NonAdminUpdate flag, as well as the
        /// entity descriptors passed to the permission checks.
        /// </summary>
        private readonly AllowablePrefs allowablePrefs;

        public PrefController(AllowablePrefs allowablePrefs, IPrefMgr prefMgr, 
            IHTTPResponseMaker responseMaker, PrefDefMgr prefDefMgr, [CurrentUser]DravivelUserBLL user)
        {
            this.allowablePrefs = allowablePrefs;
            this.prefMgr = prefMgr;
            this.responseMaker = responseMaker;
            this.prefDefMgr = prefDefMgr;
            this.user = user;
        }

        [HttpGet]
        [Route("api/pref/{name}")]
        public HttpResponseMessage Get(string name, int? sourceObjectId = null)
        {

            var list = new Dictionary<string, object>();

            var entry = allowablePrefs.GetAllowablePref(name);
            if (entry == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, name + " is not a valid preference");
            }

            // A source object id is accepted only for preferences whose definition uses the
            // division of the source object; when it is null these checks are skipped and
            // FetchPrefValue receives null.
            if (sourceObjectId != null)
            {
                var prefDef = prefDefMgr.GetPrefDef(name);
                if (prefDef == null)
                {
                    return responseMaker.CreateBadRequestResponse(Request, name + " is not a valid preference");
                }
                if (!prefDef.UsesDivisionOfSourceObject)
                {
                    return responseMaker.CreateBadRequestResponse(Request, name + " does not support SourceObjectId.");
                }
            }

            // The response has one key, the requested name, so the client reads the value as
            // response[name].
            list[name] = entry.ConvertForTransport(prefMgr.FetchPrefValue(name, sourceObjectId));

            return responseMaker.CreateOkResponse(Request, list);
        }

        // Fetch some preferences from an array of names
        [HttpGet]
        [Route("api/pref/getmany/{names}")]
        public HttpResponseMessage GetMany(string names)
        {
            var list = new Dictionary<string, object>();
            // Split does not trim, so each piece is looked up exactly as sent. The first invalid
            // name returns 400 and drops the values already gathered; a repeated name overwrites
            // its entry.
            string[] listOfNames = names.Split(',');

            foreach (var name in listOfNames)
            {
                var entry = allowablePrefs.GetAllowablePref(name);
                if (entry == null)
                {
                    return responseMaker.CreateBadRequestResponse(Request, name + " is not a valid preference");
                }

                list[name] = entry.ConvertForTransport(prefMgr.FetchPrefValue(name));
            }

            return responseMaker.CreateOkResponse(Request, list);
        }

        // Fetch entity preferences
        [HttpGet]
        [Route("api/pref/forentity/{entityName}")]
        public HttpResponseMessage ForEntity(string entityName)
        {
            if (!allowablePrefs.ContainsEntity(entityName))
            {
                return responseMaker.CreateBadRequestResponse(Request, entityName + " is not a valid entity preference");
            }

            var list = new Dictionary<string, object>();
            var item = allowablePrefs.GetEntity(entityName);
            // The keys are fixed names the client reads; each flag is asked of IPrefMgr for the
            // entity descriptor.
            list["CanView"] = prefMgr.CanViewObject(item);
            list["CanAdd"] = prefMgr.CanAdd(item);
            list["CanEdit"] = prefMgr.CanEdit(item);
            list["CanDelete"] = prefMgr.CanDelete(item);
            list["CanAudit"] = prefMgr.CanAudit(item);

            return responseMaker.CreateOkResponse(Request, list);
        }

        // Fetch entity preferences
        [HttpGet]
        [Route("api/pref/manyforentity/{entityNames}")]
        public HttpResponseMessage ManyForEntity(string entityNames)
        {
            var retVal = new Dictionary<string, Dictionary<string, object>>();

            foreach (var entityName in entityNames.Split(','))
            {
                if (!allowablePrefs.ContainsEntity(entityName))
                {
                    return responseMaker.CreateBadRequestResponse(Request, entityName + " is not a valid entity preference");
                }

                var list = new Dictionary<string, object>();
                var item = allowablePrefs.GetEntity(entityName);
                list["CanView"] = prefMgr.CanViewObject(item);
                list["CanAdd"] = prefMgr.CanAdd(item);
                list["CanEdit"] = prefMgr.CanEdit(item);
                list["CanDelete"] = prefMgr.CanDelete(item);
                list["CanAudit"] = prefMgr.CanAudit(item);

                // Add, unlike the indexer, throws ArgumentException when the same entity name
                // appears twice in the list.
                retVal.Add(entityName, list);
            }

            return responseMaker.CreateOkResponse(Request, retVal);
        }

        [HttpGet]
        [Route("api/pref/{name}/def")]
        [AdminOnly]
        public HttpResponseMessage GetPrefDef(string name)
        {
            PrefDef def;
            // Because || short-circuits, def is assigned only when ContainsPref is true, and it is
            // definitely assigned after this if.
            if (!allowablePrefs.ContainsPref(name) || (def = prefDefMgr.GetPrefDef(name)) == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, name + " is not a valid preference");
            }

            var defModel = new PrefDefModel();
            var allowablePref = allowablePrefs.GetAllowablePref(name);
            // DefaultValue is left out of the bulk copy because it needs the preference's own
            // ConvertForTransport, applied next.
            Mapper.MapAllExcept(defModel, def, MapDirection.GetAll, new List<string> { "DefaultValue" });
            defModel.DefaultValue = allowablePref.ConvertForTransport(def.DefaultValue);
            return responseMaker.CreateOkResponse(Request, defModel);
        }

        /// <summary>
        /// Admin-only read of the value stored at one explicit level for the given record ids,
        /// reached by conventional routing since it has no Route attribute.
        /// </summary>
        [HttpGet]
        [AdminOnly]
        public HttpResponseMessage Get([FromUri] FetchPrefModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var list = new Dictionary<string, object> { { model.PrefName, null } };

            var entry = allowablePrefs.GetAllowablePref(model.PrefName);
            if (entry == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, model.PrefName + " is not a valid preference");
            }

            // Enum.Parse throws for a name that AllowablePrefs accepts but PrefName lacks, so the
            // two must list the same names.
            var prefName = (PrefName)Enum.Parse(typeof(PrefName), model.PrefName);
            var levelError = prefMgr.CheckLevel(prefName, model.PrefLevel);
            if (levelError != null)
            {
                return responseMaker.CreateBadRequestResponse(Request, levelError);
            }
            // RecordId1.Value throws when RecordId1 is null; RecordId2 is passed on as it is.
            var val = prefMgr.FetchPrefAtLevel(prefName, model.PrefLevel, model.RecordId1.Value, model.RecordId2);

            list[model.PrefName] = entry.ConvertForTransport(val);

            return responseMaker.CreateOkResponse(Request, list);
        }

        /// <summary>
        /// Update at any level; the admin check runs after the name check, so a non-admin sending
        /// an unknown name gets 400 rather than 403.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage Post(UpdatePrefModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var entry = allowablePrefs.GetAllowablePref(model.PrefName);
            if (entry == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, model.PrefName + " is not a valid preference");
            }

            // Anything other than true is refused with 403.
            if (user.IsAdministrator != true)
            {
                return responseMaker.CreateForbiddenResponse(Request, $"You do not have the privileges to update this preference: {model.PrefName}.");
            }

            var prefName = (PrefName)Enum.Parse(typeof(PrefName), model.PrefName);
            var levelError = prefMgr.CheckLevel(prefName, model.PrefLevel);
            if (levelError != null)
            {
                return responseMaker.CreateBadRequestResponse(Request, levelError);
            }

            // Conversion and storage happen only after name, permission and level have all passed.
            var prefVal = entry.ConvertForStorage(model.Value);

            prefMgr.UpdatePref(prefName, model.PrefLevel, prefVal, model.RecordId1.Value, model.RecordId2);

            return responseMaker.CreateOkResponse(Request, (object)null);
        }


        /// <summary>
        /// Lets a user set their own value for preferences flagged NonAdminUpdate; the level is
        /// fixed to User and the record id to the current user's id, so the model cannot target
        /// another user or level.
        /// </summary>
        [HttpPost]
        [Route("api/pref/userpref")]
        public HttpResponseMessage PostUserPref(UpdateUserPrefModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var entry = allowablePrefs.GetAllowablePref(model.PrefName);
            if (entry == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, model.PrefName + " is not a valid preference");
            }

            if (!entry.NonAdminUpdate)
            {
                return responseMaker.CreateForbiddenResponse(Request, $"You do not have the privileges to update this preference: {model.PrefName}.");
            }

            var prefName = (PrefName)Enum.Parse(typeof(PrefName), model.PrefName);
            var levelError = prefMgr.CheckLevel(prefName, PrefLevel.User);
            if (levelError != null)
            {
                return responseMaker.CreateBadRequestResponse(Request, levelError);
            }

            var prefVal = entry.ConvertForStorage(model.Value);

            // DravivelUserId.Value throws when the current user has no id.
            prefMgr.UpdatePref(prefName, PrefLevel.User, prefVal, user.DravivelUserId.Value, null);

            return responseMaker.CreateOkResponse(Request, (object)null);
        }
    }
}
