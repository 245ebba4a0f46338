// Stand-in for the framework's outcomes of a mobile (EPCS) approval request.
namespace SelveMex.Common.BLL.Medication.EPCS
{
    public enum HidApproveSvcError
    {
        NoError,
        ConfigurationError,
        NotEpcsUser,
        RuntimeError,
        UserHidIdNotConfigured,
    }
}
