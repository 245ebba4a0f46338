using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Arguments for polling check-in alerts.
    /// </summary>
    [TypeScriptCodeGen]
    public class CheckInNotificationArg : SearchArgsBase
    {
        /// <summary>
        /// LastUpdateDate is used for a refresh request, represents the last time the client was refreshed. 
        /// Pass null for an installation / full refresh.
        /// </summary>
        [PropertyDescription(Label = "Last Update Date", Required = true)]
        public DateTime? LastUpdateDate { get; set; }
    }
}
