namespace TorsaNia.UI.Code.Data.Prefs
{
    /// <summary>A dictionary containing preferences for a single Entity as returned
    /// by the (new) Preferences service.</summary>
    public class EntityPrefDictionary : PrefDictionary
    {
        /// <summary>
        /// True if a user can view records in this entity type
        /// </summary>
        public bool CanView => GetAccessPref("canView");
        /// <summary>
        /// True if a user can create new records in this entity type
        /// </summary>
        public bool CanAdd => GetAccessPref("canAdd");
        /// <summary>
        /// True if a user can edit existing records in this entity type
        /// </summary>
        public bool CanEdit => GetAccessPref("canEdit");
        /// <summary>
        /// True if a user can delete records in this entity type
        /// </summary>
        public bool CanDelete => GetAccessPref("canDelete");
        /// <summary>
        /// True if a user can view audit details for this entity type
        /// </summary>
        public bool CanAudit => GetAccessPref("canAudit");
    }
}
