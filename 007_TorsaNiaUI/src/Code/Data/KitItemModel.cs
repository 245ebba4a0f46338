using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	public partial class KitItemModel : KitItemModelBase
	{
	}
}
