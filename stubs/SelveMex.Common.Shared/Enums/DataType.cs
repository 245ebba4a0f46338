// Stand-in for the framework's column storage types; members and values as the UI's Code/Data/TorsaNiaDTOs.cs holds them.
using System.ComponentModel;

namespace SelveMex.Common.Shared.Enums
{
    public enum DataType
    {
        [Description("Int")]
        Int = 0,
        [Description("Decimal")]
        Decimal = 1,
        [Description("VarChar2")]
        VarChar2 = 2,
        [Description("DateTime")]
        DateTime = 3,
        [Description("Boolean")]
        Boolean = 4,
        [Description("CLOB")]
        CLOB = 5,
        [Description("Binary")]
        Binary = 6,
        [Description("Money")]
        Money = 7,
        [Description("Enum")]
        Enum = 8,
        [Description("XML")]
        XML = 9,
        /// <summary>The server code's name for a character column.</summary>
        String = VarChar2,
        /// <summary>The names the report prompts give the types.</summary>
        Integer = Int,
        ShortInteger = Enum,
        Date = DateTime,
        Currency = Money,
        Text = VarChar2,
        Memo = CLOB,
    }
}
