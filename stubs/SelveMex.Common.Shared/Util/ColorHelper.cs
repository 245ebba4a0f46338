// Stand-in for the framework's colour helpers: a colour as HTML hex, the text colour readable on it,
// and a list made to hold what another holds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SelveMex.Common.Shared.Util
{
    public static class ColorHelper
    {
        /// <summary>"#RRGGBB" (the alpha is dropped).</summary>
        public static string ConvertToHex(Color color) => $"#{color.R:X2}{color.G:X2}{color.B:X2}";

        /// <summary>Black on a light background, white on a dark one (by perceived brightness).</summary>
        public static string GetForegroundInHex(Color background) =>
            background.R * 299 + background.G * 587 + background.B * 114 >= 128000 ? "#000000" : "#FFFFFF";
    }

    public static class ListHelper
    {
        /// <summary>
        /// Makes target hold what source holds: items of target matching no source item are removed,
        /// and each source item matching no target item is added as create makes it.
        /// </summary>
        public static void MakeIdentical<TSource, TTarget>(this IEnumerable<TSource> source, IList<TTarget> target,
            Func<TSource, TTarget, bool> match, Func<TSource, TTarget> create)
        {
            List<TSource> items = source.ToList();
            foreach (TTarget t in target.Where(t => !items.Any(s => match(s, t))).ToList())
                target.Remove(t);
            foreach (TSource s in items.Where(s => !target.Any(t => match(s, t))).ToList())
                target.Add(create(s));
        }
    }
}
