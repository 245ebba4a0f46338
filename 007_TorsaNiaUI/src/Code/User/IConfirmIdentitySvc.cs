/*
 * Declares an asynchronous identity confirmation that returns a nullable string.
 */
namespace TorsaNia.UI.Code.User;

public interface IConfirmIdentitySvc {

    public Task<string?> ConfirmIdentity();

}
