/*
 * Request and response shapes for a token refresh: the request carries a client id and secret, and
 * the response carries a single payload string.
 */
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Token
{
  public class RefreshModel : BaseSimple
  {
    [PropertyDescription(Label = "User Name", Required = true)]
    public string ClientId { get; set; }

    [PropertyDescription(Label = "Password", Required = true)]
    public string ClientSecret { get; set; }
  }

  public class RefreshResult
  {
    public string Payload { get; set; }
  }
}
