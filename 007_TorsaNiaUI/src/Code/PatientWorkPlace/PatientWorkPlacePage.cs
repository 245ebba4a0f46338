namespace TorsaNia.UI.Code.PatientWorkPlace {

    /// <summary>
    /// Identifies each panel of the patient workplace; adding members shifts the implicit values
    /// after them.
    /// </summary>
    public enum PatientWorkPlacePanelId {
        AddlDemographics,
        Demographics,
        Contacts,
        Addresses,
        Labs,
        Medications,
        Encounters,
        Allergies,
        Alerts,
        Forms,
        Appointments,
        Logs,
        Images,
        Referrals,
        Radiologies,
        Plans,
        Procedures,
        Problems,
        SecureMessages,
        Sports,
        SportsInjuries,
        Guarantors,
        Eligibilities,
        HealthResources,
        Immunization
    }

    /// <summary>
    /// Values are explicit, so existing members keep their numbers if members are reordered;
    /// Demographics is 0 and therefore the default value.
    /// </summary>
    public enum RestrictedNavTarget {
        /// <summary>
        /// Restricted nav to patient dashboard/demographics
        /// </summary>
        Demographics = 0,
        /// <summary>
        /// Restricted but locked to none
        /// </summary>
        None = 1,
        /// <summary>
        /// Restricted nav to labs tab on patient dashboard/demographics
        /// </summary>
        Lab = 2,
        /// <summary>
        /// Restricted nav to labresult tab on patient dashboard/demographics.  Only accessible from Embedded Lab Viewer
        /// </summary>
        LabResult = 3,
        /// <summary>
        /// Restricted nav to encounter tab on patient dashboard/demographics.  Only accessible from Embedded API Runner
        /// </summary>
        Encounter = 4,
        /// <summary>
        /// Restricted nav to images tab on patient dashboard/demographics
        /// </summary>
        Images = 5,
        /// <summary>
        /// Restricted nav to secure message tab on patient dashboard/demographics
        /// </summary>
        Messages = 6,
        /// <summary>
        /// Restricted nav to inbound referrals tab on patient dashboard/demographics
        /// </summary>
        InboundReferrals = 7,
        /// <summary>
        /// Restricted nav to outbound referrals tab on patient dashboard/demographics
        /// </summary>
        OutboundReferrals = 8,
        /// <summary>
        /// Restricted nav to radiologies tab on patient dashboard/demographics
        /// </summary>
        Radiology = 9,
        /// <summary>
        /// Restricted nav to procedures tab on patient dashboard/demographics
        /// </summary>
        Procedures = 10
    }
}
