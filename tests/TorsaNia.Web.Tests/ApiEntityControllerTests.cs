/*
 * Drives a patient controller derived from ApiPagedEntityControllerBase against the test database.
 * Its Post and Get are called directly, not over HTTP. Controller() sets the thread principal
 * whose name becomes the record's CreateUser, wires a WebApiSaveHelper and the local
 * ResponseMaker, and gives the controller a bare request and configuration so it can create
 * responses. Results are read by unwrapping the ObjectContent value, and rows are checked or
 * removed through the EntityFinder. A per-instance tag is used as the last name, so every search
 * sees only the patients that test made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Threading;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// 001's controller bases over MariaDB: a save through WebApiSaveHelper and the Mapper, and a
    /// paged, sorted search, on a patient controller derived as 008 derives its own.
    /// </summary>
    public class ApiEntityControllerTests
    {
        /// <summary>
        /// This shares the connection string with the save helper's TransFactory, so both see the
        /// same rows.
        /// </summary>
        private readonly IEntityFactory factory = new EntityFactory(TestDb.ConnectionString);
        private readonly IEntityFinder finder = new EntityFinder(TestDb.ConnectionString);
        /// <summary>
        /// The tag is "api-" plus 20 hex characters of a new GUID. xUnit creates the class per
        /// test, so each test gets its own tag.
        /// </summary>
        private readonly string tag = "api-" + Guid.NewGuid().ToString("N").Substring(0, 20);

        /// <summary>
        /// This adds nothing to PatientModelBase. Tests fill a model with the parameterless
        /// constructor, and the controller wraps loaded patients with the other.
        /// </summary>
        public class PatientTestModel : PatientModelBase
        {
            public PatientTestModel()
            {
            }

            public PatientTestModel(PatientBLL bllObj) : base(bllObj)
            {
            }
        }

        public class PatientTestSearchArgs : PagedSearchArgsBase
        {
            [PropertyDescription(Label = "Last Name")]
            public string LastName { get; set; }

            public override string UniqueField => "PATIENT_ID";

            /// <summary>
            /// When the request names no sort, results come back by first name descending. The
            /// paging test relies on the order E, D, C, B, A.
            /// </summary>
            protected override SortFields DefaultSortOrder =>
                new SortFields(new SortField("FIRST_NAME") { SortDirection = SortDirection.Descending });
        }

        private class PatientsController : ApiPagedEntityControllerBase<PatientBLL, PatientTestModel, PatientTestSearchArgs>
        {
            public PatientsController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker)
                : base(finder, factory, saveHelper, responseMaker)
            {
            }

            /// <summary>
            /// Every search filters on an exact last name, which is the tag in these tests.
            /// </summary>
            protected override Predicate[] GetPreds(PatientTestSearchArgs args) =>
                new[] { new Predicate("LAST_NAME", Operator.Equal, args.LastName) };

            /// <summary>
            /// Wraps each found patient in the model that the response carries.
            /// </summary>
            protected override PatientTestModel NewModel(PatientBLL entity) => new PatientTestModel(entity);
        }

        private PatientsController Controller()
        {
            // The saved patient's CreateUser comes out as this principal's name, "tester", not as
            // the model's value.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("tester"), new string[0]);
            var responseMaker = new ResponseMaker();
            // The save helper and the controller share one ResponseMaker, so failures from either
            // take the same shape.
            var controller = new PatientsController(finder, factory, new WebApiSaveHelper(new TransFactory(TestDb.ConnectionString), responseMaker), responseMaker)
            {
                // Request.CreateResponse needs both a request and a configuration on the
                // controller.
                Request = new HttpRequestMessage(),
                Configuration = new HttpConfiguration(),
            };
            return controller;
        }

        [Fact]
        public void Post_SavesANewPatientThatTheFinderReadsBack()
        {
            var model = new PatientTestModel
            {
                LastName = tag, FirstName = "Pat", DateOfBirth = new DateTime(2001, 2, 3), Gender = SelveMex.Common.BLL.Gender.Female,
                // The key and the common fields of a request are never written onto the record.
                PatientId = 999999, CreateUser = "someone else",
            };

            HttpResponseMessage response = Controller().Post(model);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var saved = (PatientTestModel)((ObjectContent)response.Content).Value;
            // The key sent in the model was ignored and a new one was assigned.
            Assert.NotEqual(999999, saved.UniqueNumber);
            PatientBLL patient = finder.Load<PatientBLL>(saved.UniqueNumber.Value);
            // CreateUser is "tester" from the thread principal, not "someone else" from the
            // request.
            Assert.Equal(new object[] { tag, "Pat", new DateTime(2001, 2, 3), SelveMex.Common.BLL.Gender.Female, "tester" },
                new object[] { patient.LastName, patient.FirstName, patient.DateOfBirth, patient.Gender, patient.CreateUser });
            // The display name is built as "Last, First".
            Assert.Equal(tag + ", Pat", saved.DisplayName);
            patient.Delete();
        }

        [Fact]
        public void Post_OfAModelMissingARequiredValue_IsABadRequestAndSavesNothing()
        {
            // The model has only a first name, so validation rejects it and the response is a 400.
            HttpResponseMessage response = Controller().Post(new PatientTestModel { FirstName = tag });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // Because the first name is unique, this search proves that no row was written.
            Assert.Empty(finder.Search<PatientBLL>("", new Predicate("FIRST_NAME", Operator.Equal, tag)));
        }

        [Fact]
        public void Get_WithAPage_ReturnsThatPageInTheSortOrder()
        {
            var saved = new List<PatientBLL>();
            // Rows are saved out of order, so the result order can only come from the sort.
            foreach (string first in new[] { "B", "E", "A", "D", "C" })
            {
                PatientBLL p = factory.Create<PatientBLL>();
                p.LastName = tag;
                p.FirstName = first;
                p.Save();
                saved.Add(p);
            }
            try
            {
                PatientsController controller = Controller();
                // Calls Get for one page and returns the first names in the order they were
                // returned.
                Func<int?, int?, string[]> names = (page, size) =>
                {
                    HttpResponseMessage res = controller.Get(new PatientTestSearchArgs { LastName = tag, Page = page, PageSize = size });
                    Assert.Equal(HttpStatusCode.OK, res.StatusCode);
                    return ((IEnumerable<PatientTestModel>)((ObjectContent)res.Content).Value).Select(m => m.FirstName).ToArray();
                };

                // In descending order E, D, C, B, A, page 2 of size 2 holds the 3rd and 4th items:
                // C and B.
                Assert.Equal(new[] { "C", "B" }, names(2, 2));
                // Page 3 holds only the fifth item, A.
                Assert.Equal(new[] { "A" }, names(3, 2));
                // With no page given, all five come back even though a size is set.
                Assert.Equal(new[] { "E", "D", "C", "B", "A" }, names(null, 2));
                // A page size above 100 is refused as a bad request.
                Assert.Equal(HttpStatusCode.BadRequest, controller.Get(new PatientTestSearchArgs { LastName = tag, Page = 1, PageSize = 101 }).StatusCode);
            }
            finally
            {
                // Deletes the rows even when an assertion above fails.
                saved.ForEach(p => p.Delete());
            }
        }

        /// <summary>Answers as 008's response maker does, each object as the response's content.</summary>
        private class ResponseMaker : IHTTPResponseMaker
        {
            /// <summary>
            /// Every method ends up in Request.CreateResponse, so tests read the value from
            /// ObjectContent.
            /// </summary>
            private static HttpResponseMessage Respond(HttpRequestMessage request, HttpStatusCode code, object value = null) =>
                request.CreateResponse(code, value);

            public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, object obj = null) => Respond(request, HttpStatusCode.OK, obj);
            public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, string value) => Respond(request, HttpStatusCode.OK, value);
            public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, bool value) => Respond(request, HttpStatusCode.OK, value);
            public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, int value) => Respond(request, HttpStatusCode.OK, value);
            public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, DateTime value) => Respond(request, HttpStatusCode.OK, value);
            public HttpResponseMessage CreateNoContentResponse(HttpRequestMessage request) => Respond(request, HttpStatusCode.NoContent);
            public HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string msg) => Respond(request, HttpStatusCode.NotFound, msg);
            /// <summary>
            /// Only the type name goes into the body. The id is not used.
            /// </summary>
            public HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string typeName, int id) => Respond(request, HttpStatusCode.NotFound, typeName);
            public HttpResponseMessage CreateNotFoundResponse<T>(HttpRequestMessage request, int id) where T : EntityBase => Respond(request, HttpStatusCode.NotFound);
            public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, string msg) => Respond(request, HttpStatusCode.BadRequest, msg);
            public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IEnumerable<string> messages) => Respond(request, HttpStatusCode.BadRequest, messages);
            /// <summary>
            /// Validation failures come back as a list of the error messages.
            /// </summary>
            public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IValidation validatableObject, ModelStateDictionary modelState = null) =>
                Respond(request, HttpStatusCode.BadRequest, validatableObject.ValidationErrors.Select(e => e.Message).ToList());
            public HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, EntityBase entity, LockResult lockResult) => Respond(request, HttpStatusCode.Conflict);
            public HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, string msg, EditConflictSubCode subCode, string EntityName) => Respond(request, HttpStatusCode.Conflict, msg);
            public HttpResponseMessage CreateMethodNotAllowedResponse(HttpRequestMessage request) => Respond(request, HttpStatusCode.MethodNotAllowed);
            public HttpResponseMessage CreateForbiddenResponse<T>(HttpRequestMessage request, int id) where T : EntityBase => Respond(request, HttpStatusCode.Forbidden);
            public HttpResponseMessage CreateForbiddenResponse(HttpRequestMessage request, string msg = null) => Respond(request, HttpStatusCode.Forbidden, msg);
            public HttpResponseMessage CreateRestrictedAccessResponse(HttpRequestMessage request, string msg = null) => Respond(request, HttpStatusCode.Forbidden, msg);
            public HttpResponseMessage CreateUnsupportedMediaTypeResponse(HttpRequestMessage request) => Respond(request, HttpStatusCode.UnsupportedMediaType);
            public HttpResponseMessage CreateServerErrorResponse(HttpRequestMessage request, string msg) => Respond(request, HttpStatusCode.InternalServerError, msg);
        }
    }
}
