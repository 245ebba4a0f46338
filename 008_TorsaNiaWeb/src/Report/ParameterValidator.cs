/*
 * Checks an integer prompt value against the rows returned by the prompt's lookup query and
 * returns an error message or null. Prompts without a lookup accept any value.
 */
using System.Data;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.Query.ParamLookupSource;
using SelveMex.Common.UI.Report;

namespace TorsaNia.Web.Report
{
	public class ParameterValidator
	{
		private readonly IDB db;
		private readonly ParameterPromptHelper parameterPromptHelper;

		public ParameterValidator(IDB db, ParameterPromptHelper parameterPromptHelper)
		{
			this.db = db;
			this.parameterPromptHelper = parameterPromptHelper;
		}

		public string ValidateIntParameter(ParameterPrompt pp, int value)
		{
			if (!pp.SupportsLookup || pp.LookupSource == null)
				return null;

			var qls = (QueryLookupSource) pp.LookupSource;
			qls.QueryInfo.DB = db;
			qls.QueryInfo.InitializeParameterPromptHelper(parameterPromptHelper);
			foreach (DataRow row in qls.QueryInfo.Execute().Tables[0].Rows)
			{
				// Compares as strings against column 0. For example, 7 is accepted if any row's
				// first column prints as "7".
				if (row[0].ToString() == value.ToString())
					return null;
			}

			// The caller turns this text into a 400 response.
			return "Invalid Value";
		}
	}
}
