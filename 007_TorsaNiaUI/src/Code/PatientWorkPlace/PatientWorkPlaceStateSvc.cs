/*
 * Holds the patient workplace's shared UI state: the current patient and panel ids, callbacks that
 * components hook, and one state object per list panel. SetPatientId and SetPanelId raise their
 * callback first and only then compare and store the new id, so handlers see the previous value in
 * PatientId or PanelId. A change of patient replaces every state object and clears PanelId;
 * setting the same patient again keeps them.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class PatientWorkPlaceStateSvc
    {
        public int? PatientId { get; private set; }
        public PatientWorkPlacePanelId? PanelId { get; set; }

        /// <summary>
        /// ImageListState is recreated here too, so its page and selection do not carry over from
        /// one patient to the next.
        /// </summary>
        private void ResetState()
        {
            PatientId = null;
            PanelId = null;

            // Every state field declared below must also be recreated here, or its page and
            // selection will survive a patient change.
            AddressListState = new();
            ApptListState = new();
            AllergyListState = new();
            AlertListState = new();
            FormListState = new();
            MessageListState = new();
            SportListState = new();
            InjuryListState = new();
            ReferralListState = new();
            LabListState = new();
            LogListState = new();
            RadListState = new();
            ProcedureListState = new();
            HealthResourceListState = new();
            ImageListState = new();
            MedicationsState = new();
            ProblemsState = new();
            EncounterListState = new();
            GuarantorListState = new();
            PlanListState = new();
            EligibilityListState = new();
            EmergencyContactListState = new();
            ImmunizationListState = new();
        }

        // panel components subscribe to these actions so that Patient Info component can initiate

        public Action<int?>? PatientIdSet { get; set; }
        public Action? InfoTitleUpdateRequested { get; set; }
        /// <summary>
        /// PanelIdSet is a field and the other callbacks are properties; either way assigning with
        /// = replaces the previous handler while += adds one, and a null callback is skipped.
        /// </summary>
        public Action<PatientWorkPlacePanelId?>? PanelIdSet;

        // state objects that may be shared by components
        // these are implemented as public fields to allow two-way binding even using the interface

        public AddressListState AddressListState = new();
        /// <summary>
        /// ResetState assigns new instances rather than clearing these, so a component that kept a
        /// reference to an old instance keeps the old state after a patient change.
        /// </summary>
        public ApptListState ApptListState = new();
        public AllergyListTabPageState AllergyListState = new();
        public AlertListTabPageState AlertListState = new();
        public FormListState FormListState = new();
        public TorsaNia.UI.Code.SecureMessage.MessageListState MessageListState = new();
        public SportListState SportListState = new();
        public InjuryListState InjuryListState = new();
        public ReferralListState ReferralListState = new();
        public LabListState LabListState = new();
        public LogListState LogListState = new();
        public RadiologyListState RadListState = new();
        public ProcedureListState ProcedureListState = new();
        public HealthResourceListState HealthResourceListState = new();
        public ImageListState ImageListState = new();
        public MedicationsState MedicationsState = new();
        public ProblemListState ProblemsState = new();
        public EncounterListState EncounterListState = new();
        public GuarantorListState GuarantorListState = new();
        public PlanListState PlanListState = new();
        public EligibilityListState EligibilityListState = new();
        public EmergencyContactListState EmergencyContactListState = new();
        public ImmunizationListState ImmunizationListState = new();

        // Public Methods

        public void RequestInfoTitleUpdate()
        {
            InfoTitleUpdateRequested?.Invoke();
        }

        public void SetPatientId(int? patientId)
        {
            // The callback runs even when the id is unchanged, and before the reset, so handlers
            // read the old PatientId and the old state objects.
            PatientIdSet?.Invoke(patientId);

            // null equals null for int?, so setting null twice does not reset.
            if (patientId == PatientId)
                return; // no need to reset

            ResetState();
            PatientId = patientId;
        }

        public void SetPanelId(PatientWorkPlacePanelId panelId)
        {
            PanelIdSet?.Invoke(panelId);

            if (panelId == PanelId)
                return; // no need to reset
            PanelId = panelId;
        }
    }
}
