/*
 * Walks a user through linking a mobile authentication account to their signed-in profile and
 * stores the result as account-info XML in that user's security preferences. The expected order
 * is: Validate looks up a mobile user name, StartVerify sends an activation challenge and saves a
 * pending VerifyStorage row, Verify is polled until the challenge is answered, and then Post saves
 * the chosen device. Get reads the saved account back, and Put switches to another device once the
 * account is verified. Every remote call goes through approveSvc, and its result is mapped to an
 * HTTP response by CheckError or by responseMaker.CheckForErrors. The pending state between calls
 * lives only in a storage row whose key is the token handed to the client.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using Newtonsoft.Json;
using TorsaNia.Common.BLL;
using TorsaNia.Web.Models.Medication;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Http;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace TorsaNia.Web.Controllers.Api.Medication
{
    [PrefAccess(PrefName.eRx)]
    public class MobileAuthSetupController : ApiController
    {
        public IPrefMgr prefMgr { get; }
        /// <summary>
        /// Every approveSvc call is made on behalf of this user, and its DravivelUserId chooses
        /// whose preferences Post and Put write.
        /// </summary>
        public DravivelUserBLL currentUser { get; }

        /// <summary>
        /// Used for user-id lookups, device lists, challenge submission and status polling; the
        /// controller talks to the remote side only through it.
        /// </summary>
        private readonly HidApproveSvc approveSvc;
        private readonly IHTTPResponseMaker responseMaker;
        /// <summary>
        /// entityFactory creates the storage row in StartVerify, and finder looks that row up by
        /// key in GetVerifyData.
        /// </summary>
        private readonly IEntityFactory entityFactory;
        private readonly IEntityFinder finder;

        public MobileAuthSetupController(HidApproveSvc approveSvc, IHTTPResponseMaker responseMaker, IPrefMgr prefMgr, [CurrentUser] DravivelUserBLL currentUser, IEntityFactory entityFactory, IEntityFinder finder)
        {
            this.prefMgr = prefMgr;
            this.currentUser = currentUser;
            this.approveSvc = approveSvc;
            this.responseMaker = responseMaker;
            this.entityFactory = entityFactory;
            this.finder = finder;
        }

        [HttpGet, Route("api/MobileAuthSetup")]
        public async Task<HttpResponseMessage> Get()
        {
            MobileAuthSetupModel res = new MobileAuthSetupModel();
            // With no saved account info, the caller gets an empty model with an OK status rather
            // than an error, meaning mobile authentication is not set up yet.
            if (string.IsNullOrEmpty(prefMgr.Security.IdenTrustAccountInfo))
            {
                return responseMaker.CreateOkResponse(Request, res);
            }

            IdenTrustAccountInfo iden = SerializationHelper.ObjectFromXML<IdenTrustAccountInfo>(prefMgr.Security.IdenTrustAccountInfo);

            res.MobileUserName = iden.MobileUserName;
            res.DeviceName = iden.DeviceName;
            res.UserHasBeenVerified = iden.UserHasBeenVerified;

            // The stored verified flag decides whether the device list shows real friendly names
            // or numbered placeholders.
            var (devices, error1) = await PopulateDevices(iden.UserId, iden.UserHasBeenVerified);
            if (error1 != null)
            {
                return error1;
            }
            res.Devices = devices;

            return responseMaker.CreateOkResponse(Request, res);
        }

        [HttpGet, Route("api/MobileAuthSetup/Validate")]
        public async Task<HttpResponseMessage> Validate([FromUri]string userName)
        {
            // Resolves the typed user name to the remote user id; an unknown or unauthorized name
            // comes back as the error response built by CheckError.
            HidApproveSvcResult<GetUserIdResponse> userRes = await this.approveSvc.GetUserId(currentUser, userName, true);
            HttpResponseMessage error = CheckError(userRes);
            if (error != null)
            {
                return error;
            }

            MobileAuthSetupModel res = new MobileAuthSetupModel();
            res.MobileUserName = userName;

            // Passing false hides the friendly names, because this user has not yet proven they
            // own the account.
            var (devices, error1) = await PopulateDevices(userRes.Result.UserId, false);
            if (error1 != null)
            {
                return error1;
            }
            res.Devices = devices;

            return responseMaker.CreateOkResponse(Request, res);
        }

        [HttpPost, Route("api/MobileAuthSetup/Verify/Start")]
        public async Task<HttpResponseMessage> StartVerify(MobileAuthStartVerifyModel model)
        {
            // An invalid model is sent back in the bad-request body, so the client can see which
            // fields failed.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            string msg = "Allow DraviVel to use your device for mobile authentication?";

            // Only the mobile user name and device id travel with the challenge; the other account
            // fields stay empty here.
            IdenTrustAccountInfo info = new IdenTrustAccountInfo();
            info.MobileUserName = model.MobileUserName;
            info.DeviceId = model.DeviceId;

            HidApproveSvcResult<SubmitChallengeResponse> res = await approveSvc.SubmitProviderChallenge(currentUser, ChallengeType.ActivateDevice, msg, info, true);

            HttpResponseMessage error = this.responseMaker.CheckForErrors(Request, res.Error);
            if (error != null)
            {
                return error;
            }

            // The service can return no error and still report failure, so Success is checked
            // separately and turned into a 500 response.
            if (!res.Result.Success)
            {
                return this.responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            // Each start creates a new record with a fresh Guid id and Verified false, so two
            // starts give two independent tokens.
            VerifyStorage verify = new VerifyStorage(model.MobileUserName, res.Result.ClientNotificationToken, false);

            DravivelStorageBLL store = this.entityFactory.Create<DravivelStorageBLL>();
            store.Storage = JsonConvert.SerializeObject(verify);
            // The row key equals the record's own Id, and GetVerifyData checks that the two match
            // when it reads the row back.
            store.Key = verify.Id;
            store.Save();

            // The client gets the key back and must send it to Verify and, later, as VerifyToken
            // to Post.
            return responseMaker.CreateOkResponse(Request, store.Key);
        }

        [HttpGet, Route("api/MobileAuthSetup/Verify/{token}")]
        public async Task<HttpResponseMessage> Verify(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return responseMaker.CreateBadRequestResponse(Request, "Token is required");
            }

            var (verify, store, error1) = GetVerifyData(token);
            if (error1 != null)
            {
                return error1;
            }

            // Asks the service for the challenge status using the notification token saved by
            // StartVerify.
            var statRes = await approveSvc.GetStatus(currentUser, verify.ClientNotificationToken, ChallengeType.ActivateDevice, true);
            HttpResponseMessage error = this.responseMaker.CheckForErrors(Request, statRes.Error);
            if (error != null)
            {
                return error;
            }

            if (!statRes.Result.Success)
            {
                return responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            // Until the user responds on the device, only the status is returned and the stored
            // record stays unchanged, so the client keeps polling this route.
            if (statRes.Result.Status != ChallengeStatus.Responded)
            {
                return responseMaker.CreateOkResponse(Request, new MobileAuthVerifyChallengeModel { Status = statRes.Result.Status });//not response yet, so just return status and be done.
            }

            // The storage row keeps only the user name, so the remote user id is looked up again
            // here.
            HidApproveSvcResult<GetUserIdResponse> userRes = await approveSvc.GetUserId(currentUser, verify.MobileUserName, true);
            HttpResponseMessage error2 = CheckError(userRes);
            if (error2 != null)
            {
                return error2;
            }
            // Passing true returns real friendly names, and Post matches the device by exactly
            // that name.
            var (devices, error3) = await PopulateDevices(userRes.Result.UserId, true);

            if (error3 != null)
            {
                return error3;
            }

            // Execution reaches this line only when the status is Responded, so the flag is set to
            // true.
            verify.Verified = statRes.Result.Status == ChallengeStatus.Responded;

            // Overwrites the same row found by GetVerifyData instead of adding a new one, so the
            // token stays valid for Post.
            store.Storage = JsonConvert.SerializeObject(verify);
            store.Save();

            return responseMaker.CreateOkResponse(Request, new MobileAuthVerifyChallengeModel { Status = statRes.Result.Status, Devices = devices });
        }

        [HttpPost, Route("api/MobileAuthSetup")]
        public async Task<HttpResponseMessage> Post(MobileAuthCreateModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var (verify, store, error) = GetVerifyData(model.VerifyToken);
            if (error != null)
            {
                return error;
            }

            // A row only passes this check after a Verify call saw the challenge answered.
            if (!verify.Verified)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Verify request has not been approved yet.");
            }

            HidApproveSvcResult<GetUserIdResponse> userRes = await approveSvc.GetUserId(currentUser, verify.MobileUserName, true);
            HttpResponseMessage error2 = CheckError(userRes);
            if (error2 != null)
            {
                return error2;
            }

            HidApproveSvcResult<GetDevicesResponse> dev = await approveSvc.GetDevices(currentUser, userRes.Result.UserId, true);
            HttpResponseMessage error3 = CheckError(dev);
            if (error3 != null)
            {
                return error3;
            }
            // Matching is by friendly name, and the first device wins if two share a name; the
            // device id is taken from the fresh list, not from the client.
            Device d = dev.Result.Devices.FirstOrDefault(dv => dv.FriendlyName == model.DeviceName);
            if (d == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Device not found");
            }

            store.Delete();//Do this whether save works or not since they may need to retry it.  If it's verified they don't need this record.

            //done with the verify, save the account to prefs.
            IdenTrustAccountInfo iden = new IdenTrustAccountInfo();
            iden.MobileUserName = verify.MobileUserName;
            iden.UserId = userRes.Result.UserId;
            iden.DeviceId = d.DeviceId;
            iden.DeviceName = model.DeviceName;
            // Saved as verified, which is what Get and Put later rely on to show real names and
            // allow changes.
            iden.UserHasBeenVerified = true;

            // The whole account object is stored as one XML string; Get and Put read it back with
            // ObjectFromXML.
            string export = SerializationHelper.XMLfromObject(iden);
            // DravivelUserId is read with .Value, so it must be set for the signed-in user; the
            // account XML is written to that user's own preferences.
            this.prefMgr.Security.SetIdenTrustAccountInfoForUser(export, currentUser.DravivelUserId.Value);

            // The response lists only the chosen device, not every device on the account.
            MobileAuthSetupModel res = new MobileAuthSetupModel();
            res.MobileUserName = iden.MobileUserName;
            res.DeviceName = iden.DeviceName;
            res.Devices.Add(new MobileAuthDevice { DeviceId = d.DeviceId, Name = d.FriendlyName });

            return responseMaker.CreateOkResponse(Request, res);
        }

        [HttpPut, Route("api/MobileAuthSetup")]
        public async Task<HttpResponseMessage> Put(MobileAuthSetupUpdateModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // Put needs an existing account; a missing one and an unverified one both get the same
            // message.
            if (string.IsNullOrEmpty(prefMgr.Security.IdenTrustAccountInfo))
            {
                return responseMaker.CreateBadRequestResponse(Request, "Cannot change account until it has been verified.");
            }

            IdenTrustAccountInfo currAccInfo = SerializationHelper.ObjectFromXML<IdenTrustAccountInfo>(prefMgr.Security.IdenTrustAccountInfo);
            if (!currAccInfo.UserHasBeenVerified)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Cannot change account until it has been verified.");
            }

            // The user name comes from the saved preferences, not from the request, so Put can
            // change only the device.
            HidApproveSvcResult<GetUserIdResponse> userRes = await approveSvc.GetUserId(currentUser, currAccInfo.MobileUserName, true);
            HttpResponseMessage error2 = CheckError(userRes);
            if (error2 != null)
            {
                return error2;
            }

            HidApproveSvcResult<GetDevicesResponse> dev = await approveSvc.GetDevices(currentUser, userRes.Result.UserId, true);
            HttpResponseMessage error3 = CheckError(dev);
            if (error3 != null)
            {
                return error3;
            }
            Device d = dev.Result.Devices.FirstOrDefault(dv => dv.FriendlyName == model.DeviceName);
            if (d == null)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Device not found");
            }

            // UserId, MobileUserName and the verified flag are kept as loaded; only the device
            // fields are replaced before saving.
            currAccInfo.DeviceId = d.DeviceId;
            currAccInfo.DeviceName = model.DeviceName;

            string export = SerializationHelper.XMLfromObject(currAccInfo);
            this.prefMgr.Security.SetIdenTrustAccountInfoForUser(export, currentUser.DravivelUserId.Value);

            MobileAuthSetupModel res = new MobileAuthSetupModel();
            res.MobileUserName = currAccInfo.MobileUserName;
            res.DeviceName = currAccInfo.DeviceName;
            res.Devices.Add(new MobileAuthDevice { DeviceId = d.DeviceId, Name = d.FriendlyName });

            return responseMaker.CreateOkResponse(Request, res);
        }

        [NonAction]
        public (VerifyStorage, DravivelStorageBLL, HttpResponseMessage) GetVerifyData(string token)
        {
            // Looks for the storage row whose KEY column equals the token.
            List<DravivelStorageBLL> search = finder.Search<DravivelStorageBLL>("",
                new Predicate("KEY", Operator.Equals, token));
            // Zero matches gives 404; more than one gives a generic 400, so a duplicate key is
            // never picked at random.
            if (search.Count == 0)
            {
                return (null, null, responseMaker.CreateNotFoundResponse(Request, "Could not find Verify with Id " + token + "."));
            }
            if (search.Count > 1)
            {
                return (null, null, responseMaker.CreateBadRequestResponse(Request, "Error processing request."));
            }

            // The JSON is checked after deserializing: empty content or an Id different from the
            // token is treated as an invalid request.
            VerifyStorage verify = JsonConvert.DeserializeObject<VerifyStorage>(search[0].Storage);
            if (verify == null || verify.Id != token)
            {
                return (null, null, responseMaker.CreateBadRequestResponse(Request, "Invalid verify request."));
            }

            // Returns the parsed record together with its row, so callers can update or delete
            // that row later.
            return (verify, search.First(), null);
        }

        [NonAction]
        public async Task<(List<MobileAuthDevice>, HttpResponseMessage)> PopulateDevices(string userId, bool isUserVerified)
        {
            // Device-list errors are returned as a response in the tuple's second item, and
            // callers return it as is.
            HidApproveSvcResult<GetDevicesResponse> dev = await approveSvc.GetDevices(currentUser, userId, true);
            HttpResponseMessage error1 = CheckError(dev);
            if (error1 != null)
            {
                return (null, error1);
            }

            // i numbers the placeholders in list order, for example three devices for an
            // unverified user become "Device 1", "Device 2" and "Device 3" with their real ids.
            int i = 1;
            List<MobileAuthDevice> devices = new List<MobileAuthDevice>();
            dev.Result.Devices.ForEach(d =>
            {
                MobileAuthDevice dd = new MobileAuthDevice { DeviceId = d.DeviceId, Name = isUserVerified ? d.FriendlyName : $"Device {i}" };
                devices.Add(dd);
                i++;
            });
            return (devices, null);
        }

        /// <summary>
        /// Convenience to map HidApproveSvcResult Errors to Http ResponseMessages.
        /// </summary>
        [NonAction]
        public HttpResponseMessage CheckError<T>(HidApproveSvcResult<T> res) where T : HidApproveResultBase
        {
            // Each known error becomes a 403 or 500 response with fixed text.
            switch (res.Error)
            {
                case HidApproveSvcError.NotAuthorized:
                    return responseMaker.CreateForbiddenResponse(Request, "User not authorized for EPCS");
                case HidApproveSvcError.ConfigurationError:
                    return responseMaker.CreateServerErrorResponse(Request, "Configuration error.  Please contact support");
                case HidApproveSvcError.InvalidRequest:
                    return responseMaker.CreateForbiddenResponse(Request, "User not configured for Mobile Authentication");
                case HidApproveSvcError.InternalServerError:
                    return responseMaker.CreateServerErrorResponse(Request, "Error calling PHS Services.  If this continues, please contact support.");
                case HidApproveSvcError.HttpError:
                    return responseMaker.CreateServerErrorResponse(Request, "Mobile Username is required.");
                // A call with no error can still carry a message for the user, and that message is
                // returned as a 400.
                case HidApproveSvcError.None:
                    if (!string.IsNullOrEmpty(res.Result.UserMessage))
                    {
                        return responseMaker.CreateBadRequestResponse(Request, res.Result.UserMessage);
                    }
                    // null means success, and every caller checks for null before it continues.
                    return null;
            }
            // Any enum value not listed above throws instead of being passed through silently.
            throw new DravivelException($"Unexpected HIDApproveSvcError: {res.Error}.");
        }
    }

    /// <summary>
    /// The pending verification kept as JSON in a storage row between StartVerify, Verify and Post.
    /// </summary>
    public class VerifyStorage
    {
        /// <summary>
        /// The parameterless constructor lets JsonConvert rebuild the object without creating a new
        /// Id.
        /// </summary>
        public VerifyStorage() { }
        public VerifyStorage(string mobileUserName, string clientNotificationToken, bool verified)
        {
            // A new Guid string is both the record's identity and the token handed to the client.
            Id = Guid.NewGuid().ToString();
            MobileUserName = mobileUserName;
            ClientNotificationToken = clientNotificationToken;
            Verified = verified;
        }
        public string Id { get; set; }
        public string MobileUserName { get; set; }
        public string ClientNotificationToken { get; set; }
        public bool Verified { get; set; }
    }
}
