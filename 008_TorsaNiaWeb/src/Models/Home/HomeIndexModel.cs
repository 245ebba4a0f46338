/*
 * Holds four strings: antiforgery token, user, version and title.
 */
namespace TorsaNia.Web.Models.Home 
{
	public class HomeIndexModel 
	{
		public string AntiForgeryToken { get; set; }
		public string User { get; set; }
		public string Version { get; set; }
		public string Title { get; set; }
	}  
} 
