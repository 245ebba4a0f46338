/*
 * Base for interop commands; its Id alone decides which subclass InteropCmdFactory builds.
 */
namespace PAP5Interop
{
    public class InteropCommandBase
    {
        public string Id { get; set; }
    }
}
