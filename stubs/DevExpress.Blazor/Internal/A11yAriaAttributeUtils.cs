// Stand-in for DevExpress.Blazor.Internal: the ARIA attribute names the UI's toolbars set.
namespace DevExpress.Blazor.Internal
{
    public static class A11yAriaAttributeUtils
    {
        public const string AriaLabel = "aria-label";
        public const string AriaPressed = "aria-pressed";
    }
}
