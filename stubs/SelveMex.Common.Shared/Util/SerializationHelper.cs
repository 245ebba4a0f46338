// Stand-in for the framework's serialization helpers: objects kept as bytes (in blob preferences and records).
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SelveMex.Common.Shared.Util
{
    public static class SerializationHelper
    {
        public static T ObjectFromByteArray<T>(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
                return (T)new BinaryFormatter().Deserialize(stream);
        }
    }
}
