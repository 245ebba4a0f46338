/*
 * Calls the login controller directly, built by the same Ninject kernel the Web API creates,
 * rather than over HTTP. Each request gets a configuration and is marked local before the action
 * runs. A correct password must return a token that validates with the configured issuer, audience
 * and signing key and carries the user's name and unique number. A wrong password must return 400
 * with the logon message and add exactly one failed-logon audit row. The nonce login must accept a
 * nonce stored for the user and refuse any other value.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Claims;
using System.Web.Http;
using System.Web.Http.Hosting;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Ninject;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.PAInterop;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Logon;
using TorsaNia.Shared.Models.Error;
using TorsaNia.Shared.Models.Login;
using TorsaNia.Web.Controllers.Api.Account;
using TorsaNia.Web.Models.Login;
using TorsaNia.Web.Util.Config;
using TorsaNia.Web.Util.Jwt;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// POST api/login through LoginController as the Web API's kernel (NinjectWebCommon with the ".Reg"
    /// modules) builds it, against the seeded user (admin / TorsaNia1).
    /// </summary>
    public class SignInTests
    {
        /// <summary>
        /// A new kernel for each test instance, so controllers and their dependencies are not
        /// shared between tests.
        /// </summary>
        private readonly IKernel kernel = CreateKernel();
        private readonly IConfigOptions config = new ConfigOptions();

        /// <summary>
        /// The factory method is private and static, so it is found and invoked by reflection, and
        /// the result is cast to IKernel.
        /// </summary>
        private static IKernel CreateKernel()
        {
            // The kernel loads the modules of the ".Reg" assemblies already loaded, as bin/ has them loaded in the Web API.
            _ = new[] { typeof(SelveMex.Common.Reg.CommonReg), typeof(Reg.CommonSharedReg) };
            // 003's TorsaNiaBLLReg binds ILogonHelper and I2FA.
            return (IKernel)typeof(NinjectWebCommon).GetMethod("CreateKernel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        private LoginController Controller(string path)
        {
            LoginController controller = kernel.Get<LoginController>();
            controller.Request = new HttpRequestMessage(HttpMethod.Post, "https://127.0.0.1:8443/" + path);
            // Without a configuration on the request, the controller could not create its response
            // messages from it.
            controller.Request.SetConfiguration(new HttpConfiguration());
            // Behind nginx every request reaches the application from this machine.
            controller.Request.Properties[HttpPropertyKeys.IsLocalKey] = new Lazy<bool>(() => true);
            return controller;
        }

        private HttpResponseMessage Login(string password)
        {
            // Client id and secret come from the same configuration the server reads, so only the
            // password varies between tests.
            return Controller("api/login").Login(new LoginModel
            {
                UserName = "admin",
                Password = password,
                ClientId = config.ServerUIClientId,
                ClientSecret = config.ServerUISecret
            });
        }

        /// <summary>
        /// Reads the body synchronously through Result and deserializes it with Json.NET into the
        /// expected model.
        /// </summary>
        private static T Body<T>(HttpResponseMessage response) =>
            JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);

        [Fact]
        public void Login_WithTheRightPassword_GivesATokenForTheUserSignedByTheWebApi()
        {
            HttpResponseMessage response = Login("TorsaNia1");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var result = Body<LoginSuccessResult>(response);
            Assert.Equal("admin", result.UserName);
            // Validated as Startup's JWT bearer options validate it.
            ClaimsPrincipal principal = new JwtSecurityTokenHandler().ValidateToken(result.Token, new TokenValidationParameters
            {
                ValidIssuer = config.Issuer,
                ValidAudience = config.Issuer,
                IssuerSigningKey = new SymmetricSecurityKey(config.JwtKey)
            }, out _);
            // The token's name claim must be the user name that signed in.
            Assert.Equal("admin", principal.Identity.Name);
            // The user row is found by user name, and Single requires exactly one such row.
            var admin = new EntityFinder(TestDb.ConnectionString).Search<SelveMex.Common.BLL.User.DravivelUserBLL>("",
                new Predicate("USER_NAME", Operator.Equal, "admin")).Single();
            // The id claim must hold the user's unique number written as a string.
            Assert.Equal(admin.UniqueNumber.ToString(), principal.FindFirst(PrivateClaims.Id).Value);
        }

        [Fact]
        public void Login_WithAWrongPassword_Is400WithTheLogonsMessageAndAuditsTheFailure()
        {
            var finder = new EntityFinder(TestDb.ConnectionString);
            // Counts failed-logon audit rows whose extra text starts with the user's name. It is
            // called before and after the login, so rows from earlier runs cancel out.
            Func<int> failures = () => finder.Search<AppAuditBLL>("",
                new Predicate("APP_AUDIT_EVENT", Operator.Equal, (int)AppAuditEvent.LogonFailed),
                new Predicate("ADDITIONAL_INFO", Operator.Like, "User: admin %")).Count;
            int before = failures();

            HttpResponseMessage response = Login("Wrong123");

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Equal(new[] { "Invalid User Name or Password" }, Body<ErrorsModel>(response).OtherErrors);
            // Exactly one new row is allowed: a missing audit or a doubled one both fail.
            Assert.Equal(before + 1, failures());
        }

        /// <summary>POST api/login/p5 with the password and the nonce the P5 host wrote for the user.</summary>
        private HttpResponseMessage LoginP5(string nonce) =>
            Controller("api/login/p5").Login(new P5LoginModel
            {
                UserName = "admin",
                Password = "TorsaNia1",
                Nonce = nonce,
                ClientId = config.ServerUIClientId,
                ClientSecret = config.ServerUISecret
            });

        [Fact]
        public void LoginP5_WithTheNonceWrittenForTheUser_GivesAToken_AndRefusesAWrongOne()
        {
            // The nonce is a random 32-hex-digit value that expires five minutes ahead. It is
            // saved before either login so the endpoint can find it for the user.
            NonceBLL nonce = TestData.Factory.Create<NonceBLL>();
            nonce.NonceValue = Guid.NewGuid().ToString("N");
            nonce.UserName = "admin";
            nonce.ExpirationDate = DateTime.Now.AddMinutes(5);
            nonce.Save();

            // One appended character makes a value that cannot match the stored nonce, so only the
            // second call carries a valid one.
            HttpResponseMessage wrong = LoginP5(nonce.NonceValue + "x");
            HttpResponseMessage right = LoginP5(nonce.NonceValue);

            Assert.Equal(HttpStatusCode.BadRequest, wrong.StatusCode);
            Assert.Equal(new[] { "Invalid Nonce" }, Body<ErrorsModel>(wrong).OtherErrors);
            Assert.Equal(HttpStatusCode.OK, right.StatusCode);
            Assert.Equal("admin", Body<LoginSuccessResult>(right).UserName);
        }
    }
}
