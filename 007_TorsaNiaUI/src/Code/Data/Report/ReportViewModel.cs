/*
 * Report list entry whose icon CSS class shows a folder or a spreadsheet, depending on IsFolder.
 */
namespace TorsaNia.UI.Code.Data.Report;


public class ReportViewModel : ReportViewModelBase
{
	public string IconCssClass
	{
		get
		{
			if (!IsFolder)
				return "oi oi-spreadsheet";

			return "oi oi-folder";
            
		}
	}

	public ReportViewModel() : base()
    {
    }
}
