/*
 * Extension methods that read a request's client address and compare it with the configured
 * ServerUIIPAddress. GetClientIp tries the web-host HttpContext property, then the self-host
 * remote endpoint, then the current HttpContext, and IpAddressAllowed builds on it.
 */
using System.Net.Http;
using System.ServiceModel.Channels;
using System.Web;
using Microsoft.Extensions.Logging;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Web.Util.Config;

namespace TorsaNia.Web.Util.Http
{
    public static class IPHelper
    {
        public static string GetClientIp(this HttpRequestMessage request)
        {
            if (request.Properties.ContainsKey("MS_HttpContext"))
            {
                return ((HttpContextWrapper)request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }
            if (request.Properties.ContainsKey(RemoteEndpointMessageProperty.Name))
            {
                RemoteEndpointMessageProperty prop = (RemoteEndpointMessageProperty)request.Properties[RemoteEndpointMessageProperty.Name];
                return prop.Address;
            }

            return HttpContext.Current?.Request.UserHostAddress;
        }

        public static bool IpAddressAllowed(this HttpRequestMessage request, IConfigOptions options, ILogger logger)
        {
            // An empty setting throws before any address is compared, so a request is never let
            // through for lack of configuration.
            if (string.IsNullOrEmpty(options.ServerUIIPAddress)) throw new DravivelException("Configuration error. ServerUIIPAddress is not specified.");
            
            if (request.IsLocal())
                return true;
            
            var addr = (request.GetClientIp() ?? "").Trim();
            var ret = (addr == options.ServerUIIPAddress);
            if (!ret)
            {
                logger.LogWarning("Suspicious request from address: {@IP}.", addr);
            }
            
            return ret;
        }
    }
}
