
/*
 * Computes whole minutes since Create_Date against local time, truncating any partial minute.
 */
namespace TorsaNia.UI.Code.Data.Lock;

public class LockViewModel : LockViewModelBase
{
    [PropertyDescription(Label = "Elapsed Minutes")]
    public int ElapsedMinutes => (int)DateTime.Now.Subtract(Create_Date).TotalMinutes;
}
