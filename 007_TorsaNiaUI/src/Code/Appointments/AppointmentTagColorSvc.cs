/*
 * Looks up appointment tag colors and turns them into CSS style strings. Init loads the tag list
 * once through the processing service, and every lookup method then searches that cached list by
 * tag id, so Init must finish before any of them is called. Colors are stored as packed ARGB
 * integers.
 */
using System.Drawing;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Appointments
{

    public class AppointmentTagColorSvc
    {

        private readonly IProcessingSvc processingSvc;
        private readonly IAppointmentTagRepo tagRepo;
        /// <summary>
        /// Null until Init has loaded it; the lookup methods call FirstOrDefault on it directly,
        /// which throws while it is still null.
        /// </summary>
        private List<AppointmentTagModel> tags;

        /// <summary>
        /// Constructor
        /// </summary>
        public AppointmentTagColorSvc(IProcessingSvc processingSvc, IAppointmentTagRepo tagRepo)
        {
            this.processingSvc = processingSvc;
            this.tagRepo = tagRepo;
        }


        /// <summary>
        /// Load tags.
        /// </summary>
        public async Task Init()
        {
            // Already loaded.
            if (tags != null)
                return;

            // Once a load has set the list, the null check above turns later Init calls into
            // no-ops.
            await processingSvc.ShowAndInvoke(async () =>
            {
                tags = (await tagRepo.GetAppointmentTags()).Result;
            });
        }


        /// <summary>
        /// Get background color from the appointment tag color.
        /// </summary>
        public Color? GetBackgroundColor(int? tagId)
        {
            var tag = tags.FirstOrDefault(x => x.AppointmentTagId == tagId);
            if (tag?.Color == null)
                return null;

            // The int packs alpha in the top byte, so (int)0xFF336699 gives an opaque color with
            // red 0x33, green 0x66 and blue 0x99.
            var color = Color.FromArgb((int)tag.Color);
            return color;
        }


        /// <summary>
        /// Get background color style string.
        /// </summary>
        public string GetBackgroundStyle(int? tagId)
        {
            // Get color.
            var color = GetBackgroundColor(tagId);

            if (color != null)
                return $"background-color:{ColorHelper.ConvertToHex((Color)color)}";

            // Returns null here, while GetForegroundStyle returns an empty string when no color is
            // found.
            return null;
        }


        /// <summary>
        /// Get foreground color from the appointment tag color.
        /// </summary>
        public Color? GetForegroundColor(int? tagId)
        {
            var tag = tags.FirstOrDefault(x => x.AppointmentTagId == tagId);

            if (tag?.Color == null)
                return null;

            return Color.FromArgb((int)tag.Color);
        }


        /// <summary>
        /// Get foreground color style string.
        /// </summary>
        public string GetForegroundStyle(int? tagId)
        {
            // Get color.
            var color = GetForegroundColor(tagId);

            // Get foreground color.
            if (color != null)
                return $"color:{color.Value.GetForegroundInHex()} !important";

            return "";
        }

        public string GetBackGroundAndForeGroundStyles(int? tagId)
        {
            var tag = tags.FirstOrDefault(x => x.AppointmentTagId == tagId);

            // Checking the tag first means both parts are present, giving
            // "background-color:…;color:… !important"; with no tag or no color the result is null.
            if (tag is not { Color: not null })
                return null;


            return GetBackgroundStyle(tagId) + ";" + GetForegroundStyle(tagId);
        }
    }
}
