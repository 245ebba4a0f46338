namespace TorsaNia.UI.Shared {
    /// <summary>
    /// Style of an alert banner.
    /// </summary>
    public enum PhsAlertType {
        Primary,
        Secondary,
        Info,
        Warning
    }
}
