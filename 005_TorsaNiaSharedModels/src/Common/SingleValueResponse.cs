namespace TorsaNia.Shared.Models.Common
{
    /// <summary>
    /// For when you just need to send data but it is only one little value and really does not need to validate
    /// </summary>
    public class SingleValueResponse<T>
    {
        public T Value { get; set; }
    }
}
