/*
 * Describes one patient workplace navigation entry: its panel, label, optional preference, sort
 * order and a route builder that takes an optional int. CanView defaults to true.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using System;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class NavItem
    {
        public bool CanView { get; set; } = true;

        public PatientWorkPlacePanelId PanelId { get; set; }

        public string Description { get; set; }

        public Func<int?, string> RouteMaker { get; set; }

        public PrefName? PrefName { get; set; }

        public PatientWPNavItemId WPNavItemId { get; set; }

        public int Order { get; set; }
    }
}
