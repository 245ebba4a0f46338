using System.Text.Json;
using PAP5Interop;
using Xunit;

namespace TorsaNia.UI.Tests.Versions
{
    /// <summary>
    /// The P5 interop commands as they cross the JS boundary: the factory picks a command's type by
    /// its exact Id, whatever case the JSON's property names come in.
    /// </summary>
    public class InteropCmdFactoryTests
    {
        [Fact]
        public void ACommandComesBackAsItsTypeByItsExactId()
        {
            // Written the way the UI's JS interop writes the commands it sends to P5.
            var sent = JsonSerializer.Serialize<object>(new InteropRouteLab(42), new JsonSerializerOptions(JsonSerializerDefaults.Web));

            var cmd = Assert.IsType<InteropRouteLab>(InteropCmdFactory.Parse(sent));
            Assert.Equal(42, cmd.EncounterId);
            Assert.Equal(CommandIds.RouteLab, cmd.Id);
            // The Id is matched case-sensitively; an Id without a case is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => InteropCmdFactory.Parse("""{ "Id": "routelab", "EncounterId": 42 }"""));
        }
    }
}
