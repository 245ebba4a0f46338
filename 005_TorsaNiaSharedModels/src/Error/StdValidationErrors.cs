/*
 * Standard text for general errors that are not tied to a property.
 */
namespace TorsaNia.Shared.Models.Error
{
    public static class StdValidationErrors
    {
        public static class OtherErrors
        {
            public const string InvalidPassword = "Invalid Password.";
        }
    }
}
