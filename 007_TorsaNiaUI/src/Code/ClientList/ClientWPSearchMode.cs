/*
 * Two search modes with explicit values; default(ClientWPSearchMode) is ClientView, value 0.
 */
namespace TorsaNia.UI.Code.ClientList
{
	 public enum ClientWPSearchMode
   {
    ClientView = 0,
    GroupView = 1
   }
}
