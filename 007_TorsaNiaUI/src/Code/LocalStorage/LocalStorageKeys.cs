/*
 * Names the storage keys for scheduling and encounter settings, image indexing and dock splitter
 * state, and toast position.
 */
namespace TorsaNia.UI.Code.LocalStorage
{
    public class LocalStorageKeys
    {
        public static string SchedulingWorkplaceSettings { get { return $"SchedulingWP.Settings"; } }
        public static string EncounterSettings { get { return $"Encounter.Settings"; } }
        public static string ImageIndexingSplitterState { get { return $"ImageIndexing.SplitterState"; } }
        public static string ToastVerticalPosition { get { return $"Toast.VerticalPosition"; } }
        public static string ToastHorizontalPosition { get { return $"Toast.HorizontalPosition"; } }
        /// <summary>
        /// This is a public static field rather than a getter, so it can be reassigned at run time.
        /// </summary>
        public static string MainLayoutDockSplitterState = "DockSplitter.State";
    }
}
