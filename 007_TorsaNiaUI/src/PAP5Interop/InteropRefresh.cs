/*
 * Command with no payload; only its Id, "Refresh", is set.
 */
namespace PAP5Interop
{
    public class InteropRefresh : InteropCommandBase
    {
        public InteropRefresh()
        {
            Id = "Refresh";
        }
    }
}
