// Stand-in for the framework's lab result colours: a value flagged high, low or abnormal is shown in the
// colour the preferences give (an ARGB number), else red for high and abnormal and blue for low.
using System.Drawing;
using SelveMex.Common.BLL.Prefs;

namespace SelveMex.Common.BLL.Encounter
{
    public class LabResultDetailColorHelper
    {
        private readonly IPrefMgr prefMgr;

        public LabResultDetailColorHelper(IPrefMgr prefMgr)
        {
            this.prefMgr = prefMgr;
        }

        /// <summary>The colour of a flagged value (HL7 abnormal flags: H, HH, &gt;, L, LL, &lt;, A, AA); null for a normal one.</summary>
        public Color? GetAbnormalColor(string abnormalFlag)
        {
            switch ((abnormalFlag ?? "").Trim().ToUpperInvariant())
            {
                case "H": case "HH": case ">": case "A": case "AA":
                    return Pref(PrefName.AbnormalHighColor) ?? Color.Red;
                case "L": case "LL": case "<":
                    return Pref(PrefName.AbnormalLowColor) ?? Color.Blue;
                default:
                    return null;
            }
        }

        /// <summary>The colour of any value: a flagged one's, else the normal colour (black unless set).</summary>
        public Color? GetResultDetailColor(string abnormalFlag) =>
            GetAbnormalColor(abnormalFlag) ?? Pref(PrefName.NormalColor) ?? Color.Black;

        private Color? Pref(PrefName name) => prefMgr.FetchPrefValue(name) is int argb ? Color.FromArgb(argb) : (Color?)null;
    }
}
