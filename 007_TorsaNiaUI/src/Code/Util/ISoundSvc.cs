/*
 * Declares an asynchronous call that plays the check-in sound.
 */
namespace TorsaNia.UI.Code.Util;

public interface ISoundSvc {

    public ValueTask PlayCheckIn();

}
