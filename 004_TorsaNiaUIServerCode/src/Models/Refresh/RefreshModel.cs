namespace TorsaNia.UI.Server.Models.Refresh
{
    /// <summary>
    /// Body of the Web API's api/token/refresh.
    /// </summary>
    public class RefreshModel
    {
        public string ClientId { get; set; }

        public string ClientSecret { get; set; }
    }

    public class RefreshResult
    {
        public string Payload { get; set; }
    }
}
