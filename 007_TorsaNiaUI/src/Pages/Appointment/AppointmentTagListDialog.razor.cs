/*
 * Backs a dialog that lists appointment tags and returns the chosen tag with a location.
 * Initialization loads the tags and location lookups; OkClick builds an ApptTagListResult and
 * passes it to the dialog chrome through dlgRef.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Appointment;

public partial class AppointmentTagListDlg
{
    [Inject] private IAppointmentTagRepo ApptTagRepo { get; set; }
    [Inject] private ICachedLookupRepo LookupRepo { get; set; }
    Type t = typeof(AppointmentTagModel);

    List<AppointmentTagModel> tags = new List<AppointmentTagModel>();

    object selectedTag;

    [Parameter]
    public ApptTagListMode Mode { get; set; }

    [Parameter]
    public int? TagId { get; set; }
    [Parameter]
    public int? Location { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var r = await ApptTagRepo.GetAppointmentTags();
            // Keeps active tags plus the tag matching TagId even when it is inactive, so a current
            // selection still appears in the list.
            tags = r.Result.Where(x => x.Active.Value || x.AppointmentTagId == TagId).ToList();
            locations = (await LookupRepo.Get(LookupArg.Make(LookupName.Location, Location))).Result;
        });
    }

    OkCancelChrome dlgRef;

    string GetColorStyle(int? color)
    {
        // No color gives an empty style, so the row keeps its default background.
        if (!color.HasValue) return "";
        return $"background: {ColorHelper.ConvertToHex(Color.FromArgb(color.Value))}";
    }

    LookupResult locations;

    /// <summary>
    /// An explicit selection wins; otherwise the tag matching TagId is used; with neither,
    /// selectedTag keeps its earlier value, which starts as null.
    /// </summary>
    async Task OkClick(AppointmentTagModel selected = null)
    {
        if (selected != null)
        {
            selectedTag = selected;
        }
        else if (TagId.HasValue)
        {
            selectedTag = tags.FirstOrDefault(x => x.AppointmentTagId == TagId);
        }
        var r = new ApptTagListResult
        {
            TagModel = selectedTag as AppointmentTagModel,
            LocationId = Location,
            LocationName = locations?.FirstOrDefault(x => x.Id == Location)?.Description
        };

        await dlgRef.Select(r);
    }

    public enum ApptTagListMode
    {
        Editing,
        Selection,
        LookupEditor
    }

    public class ApptTagListResult
    {
        public AppointmentTagModel TagModel { get; set; }
        public int? LocationId { get; set; }
        public string LocationName { get; set; }
    }
}
