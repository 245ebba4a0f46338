namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// Lookup model. 
    /// </summary>
    public class ImgAccessBatchModel : ImgAccessBatchModelBase
    {
    }
}
