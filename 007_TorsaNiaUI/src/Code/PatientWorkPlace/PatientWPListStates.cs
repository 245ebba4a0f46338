/*
 * Defines per-list state classes for patient workplace panels; most derive from
 * PatientWPListStateBase for a grid page and selected item, and some add tab or second-grid state.
 */
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Referral;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class SportListState : PatientWPListStateBase<PatientSportFinderViewModel> { }

    public class ProcedureListState : PatientWPListStateBase<PatientProcedureViewModel> { }

    /// <summary>
    /// Holds only a selected tree item, with no grid page.
    /// </summary>
    public class ProblemListState
    {
        public ProblemListTreeItem? SeletectedItem { get; set; }
    }

    public class ReferralListState 
    {
        /// <summary>
        /// Both per-tab states start non-null; ActiveTab is a plain index with no link to them in
        /// this code.
        /// </summary>
        public ReferralInboundListState InboundList { get; set; } = new ReferralInboundListState();
        public ReferralOutboundListState OutboundList { get; set; } = new ReferralOutboundListState();
        public int ActiveTab { get; set; }
    }

    public class ReferralOutboundListState : PatientWPListStateBase<ReferralOutboundViewModel>
    {
        /// <summary>
        /// A second grid's page and selection, kept next to the inherited ones.
        /// </summary>
        public int ContactGridPage { get; set; }
        public ReferralContactModel? SelectedContact { get; set; }
    }

    public class ReferralInboundListState : PatientWPListStateBase<ReferralInboundViewModel> { }

    public class RadiologyListState : PatientWPListStateBase<RadiologyFinderViewModel>
    {
        public RadiologyResultModel? SelectedRadResult { get; set; }
    }

    /// <summary>
    /// Adds a tab index and a second selection of the same item type beside the inherited one.
    /// </summary>
    public class PlanListState : PatientWPListStateBase<PatientPlanViewModel>
    {
        public int ActiveTab { get; set; }
        public PatientPlanViewModel? SelectedInactiveItem { get; set; }
    }
}
