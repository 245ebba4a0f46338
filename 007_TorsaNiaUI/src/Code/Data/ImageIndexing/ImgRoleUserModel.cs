/*
 * Model class that adds nothing to its ImgRoleUserModelBase base.
 */
namespace TorsaNia.UI.Code.Data.ImageIndexing
{
    public class ImgRoleUserModel : ImgRoleUserModelBase
    {
    }
}
