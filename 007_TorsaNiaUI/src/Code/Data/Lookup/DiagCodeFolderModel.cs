namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A folder representation of a diagnostic code.
    /// </summary>
    public sealed class DiagCodeFolderModel : DiagCodeFolderModelBase
    {
        /// <summary>
        /// Gets or sets whether the folder should be open or not.
        /// </summary>
        public bool IsOpen
        {
            // Throws if DefaultToOpen is null, so the server must always set it.
            get => DefaultToOpen!.Value;
            set => DefaultToOpen = value;
        }
    }
}
