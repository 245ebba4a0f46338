using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Immunization
{
    public static class ImmDiseaseSorter
    {
        /// <summary>
        /// Comparison for List.Sort. Entries whose description starts with "Custom" go last, and
        /// each group is ordered by description. A null entry compares as an empty description.
        /// </summary>
        public static int Sorter(EnumData e1, EnumData e2)
        {
            string description1 = e1 == null ? "" : e1.Description;
            string description2 = e2 == null ? "" : e2.Description;

            //if both custom, sort by description
            if (description1.StartsWith("Custom") && description2.StartsWith("Custom"))
            {
                // The default string comparer is culture-sensitive, not ordinal.
                return Comparer<string>.Default.Compare(description1, description2);
            }
            //if description1 is custom, put it at the bottom
            else if (description1.StartsWith("Custom"))
            {
                return 1;
            }
            //if description2 is custom, put it at the bottom
            else if (description2.StartsWith("Custom"))
            {
                return -1;
            }
            //sort by description
            else
            {
                return Comparer<string>.Default.Compare(description1, description2);
            }
        }
    }
}
