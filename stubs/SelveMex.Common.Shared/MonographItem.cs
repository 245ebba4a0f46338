// Stand-in for the framework's drug monograph entry (a title and where to read it), as the drug database's monograph service gives it.
namespace SelveMex.Common.Shared
{
    public class MonographItem
    {
        public string MonographUrl { get; set; }

        public string MonographTitle { get; set; }
    }
}
