// Stand-in for the framework's preference levels and storage types; members and values as the UI's Code/Data/Enums.cs holds them.
using System.ComponentModel;

namespace SelveMex.Common.BLL.Prefs
{
    public enum PrefLevel
    {
        [Description("MachineUser")]
        MachineUser,
        [Description("Machine")]
        Machine,
        [Description("User")]
        User,
        [Description("Role")]
        Role,
        [Description("Division")]
        Division,
        [Description("Site")]
        Site,
        [Description("Institution")]
        Institution
    }

    public enum PrefStorageType
    {
        [Description("String")]
        String,
        [Description("Int")]
        Int,
        [Description("Bool")]
        Bool,
        [Description("Date")]
        Date,
        [Description("Clob")]
        Clob,
        [Description("Blob")]
        Blob
    }
}
