/*
 * One row of a division-access listing for a user or a resource, copied field by field from a
 * UserResourceDivAccessView. Seven properties are settable, while IsUser, Type, DisplayName and
 * Counseling are get-only, so only a constructor can set them.
 */
using EvmeTra.WebAPI.Common.Models;
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Scheduling;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class UserResourceDivAccessViewModel : ModelBase
    {
        /// <summary>
        /// Leaves the four get-only properties at their defaults, false for the bools and null for
        /// the strings, because they have no setter.
        /// </summary>
        public UserResourceDivAccessViewModel() { }

        public UserResourceDivAccessViewModel(UserResourceDivAccessView finderView)
        {
            // Assigns all eleven properties from the view; the last four are get-only
            // auto-properties, which a constructor may still set.
            this.SiteName = finderView.SiteName;
            this.DivisionName = finderView.DivisionName;
            this.UserAccountId = finderView.UserAccountId;
            this.DivisionAccessId = finderView.DivisionAccessId;
            this.DivisionId = finderView.DivisionId;
            this.FreeTime = finderView.FreeTime;
            this.NextAvailApptTime = finderView.NextAvailApptTime;
            this.IsUser = finderView.IsUser;
            this.Type = finderView.Type;
            this.DisplayName = finderView.DisplayName;
            this.Counseling = finderView.Counseling;
        }

        [PropertyDescription(Label = "Site", Hint = "Site Name")]
        public string SiteName { get; set; }

        [PropertyDescription(Label = "Division", Hint = "Division Name")]
        public string DivisionName { get; set; }

        [PropertyDescription(Label = "Division Accoutn Id", Hint = "Division Account Id")]
        public int UserAccountId { get; set; }

        [PropertyDescription(Label = "Division Access Id", Hint = "Division Access Id")]
        public int DivisionAccessId { get; set; }

        [PropertyDescription(Label = "Division Id", Hint = "Division Id")]
        public int DivisionId { get; set; }

        /// <summary>
        /// An int shown under a percent label, so only whole values can be held.
        /// </summary>
        [PropertyDescription(Label = "%", Hint = "Free time for user or resource.")]
        public int FreeTime { get; set; }

        /// <summary>
        /// Nullable and copied as is from the view, so a null there stays null here.
        /// </summary>
        [PropertyDescription(Label = "Time", Hint = "Next available appointment time for the date.")]
        public DateTime? NextAvailApptTime { get; set; }

        [PropertyDescription(Label = "IsUser", Hint = "Is User")]
        public bool IsUser { get; }

        [PropertyDescription(Label = "Type", Hint = "Scheduleable Type (U = User, R = Resource)")]
        public String Type { get; }

        [PropertyDescription(Label = "Name", Hint = "User or Resource Name")]
        public string DisplayName { get; }

        [PropertyDescription(Label = "Counseling", Hint = "Counseling Division")]
        public bool Counseling { get; }
    }
}
