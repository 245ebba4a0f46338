/*
 * Login contract exposing client id, client secret and user identifier, validated through
 * IValidation.
 */
#region Using Directives

using SelveMex.Common.Shared.Validation;

#endregion

namespace TorsaNia.Web.Models.Login
{
    public interface ILoginModel : IValidation
    {
        string ClientId { get; }

        string ClientSecret { get; }

        string UserIdentifier { get; }
    }
}
