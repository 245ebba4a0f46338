namespace TorsaNia.Shared.Models.Forms
{
    /// <summary>
    /// One choice offered by a selection element of a form.
    /// </summary>
    public class SelectionModel
    {
        /// <summary>
        /// Unique Id of the selection.
        /// </summary>
        public int SelectionID { get; set; }
        /// <summary>
        /// The actual value of what is seen in the selection list.
        /// </summary>
        public string SelectionValue { get; set; }
        /// <summary>
        /// If this is the default selection if they display the element it will have this selection checked.
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// If this selection is abnormal this should be set.
        /// </summary>
        public bool Abnormal { get; set; }
        /// <summary>
        /// What order the selections should be displayed in.
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
