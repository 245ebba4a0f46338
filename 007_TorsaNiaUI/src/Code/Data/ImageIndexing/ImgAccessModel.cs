/*
 * Model class that adds nothing to its ImgAccessModelBase base.
 */
namespace TorsaNia.UI.Code.Data.ImageIndexing
{
    public class ImgAccessModel : ImgAccessModelBase
    {
    }
}
