// Stand-in for the framework's end-user reports: a report kept (serialized) in REPORT.REPORT_CONTENTS runs
// its query with the prompts' values and prints the rows as a plain PDF table.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.UI.Report
{
    [Serializable]
    public abstract class ReportBase
    {
        public string Title { get; set; }
    }

    [Serializable]
    public class EndUserReport : ReportBase
    {
        public QueryInfo CurrentQuery { get; set; }

        public List<ParameterPrompt> ParameterPrompts => CurrentQuery?.ParameterPrompts ?? new List<ParameterPrompt>();

        /// <summary>The title, then a line of column names and a line a row, the values separated by " | ".</summary>
        public void PrintToStream(Stream stream, IDB db)
        {
            var pdf = new PlainPdf(Title);
            if (CurrentQuery != null)
            {
                CurrentQuery.DB = db;
                DataTable rows = CurrentQuery.Execute().Tables[0];
                pdf.Line(string.Join(" | ", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in rows.Rows)
                    pdf.Line(string.Join(" | ", row.ItemArray.Select(v => v == DBNull.Value ? "" : PlainPdf.Text(v))));
            }
            pdf.Save(stream);
        }
    }

    public class ParameterPromptHelper : IParameterPromptHelper
    {
        private readonly DravivelUserBLL currentUser;
        private readonly ITimeSvc timeSvc;
        private readonly IEntityFinder finder;

        public ParameterPromptHelper([CurrentUser] DravivelUserBLL currentUser, ITimeSvc timeSvc, IEntityFinder finder)
        {
            this.currentUser = currentUser;
            this.timeSvc = timeSvc;
            this.finder = finder;
        }

        public object InitialValue(ParameterPrompt prompt)
        {
            if (!prompt.SupportsDefaultExpression || !prompt.DefaultExpression.HasValue)
                return prompt.DefaultValue;
            DateTime today = timeSvc.Now.Date;
            DateTime sunday = today.AddDays(-(int)today.DayOfWeek);
            DateTime firstOfMonth = new DateTime(today.Year, today.Month, 1);
            switch (prompt.DefaultExpression.Value)
            {
                case DefaultExpression.Today: return today;
                case DefaultExpression.Tomorrow: return today.AddDays(1);
                case DefaultExpression.Yesterday: return today.AddDays(-1);
                case DefaultExpression.StartOfWeek: return sunday;
                case DefaultExpression.EndOfWeek: return sunday.AddDays(6);
                case DefaultExpression.StartOfMonth: return firstOfMonth;
                case DefaultExpression.EndOfMonth: return firstOfMonth.AddMonths(1).AddDays(-1);
                case DefaultExpression.StartOfYear: return new DateTime(today.Year, 1, 1);
                case DefaultExpression.EndOfYear: return new DateTime(today.Year, 12, 31);
                case DefaultExpression.MyUserId: return currentUser.DravivelUserId;
                case DefaultExpression.MyDivsionId: return currentUser.DivisionId;
                case DefaultExpression.MyRole: return currentUser.DravivelRoleId;
                case DefaultExpression.MySite:
                    return currentUser.DivisionId.HasValue ? finder.SafeLoad<DivisionBLL>(currentUser.DivisionId.Value)?.SiteId : null;
                default: return prompt.DefaultValue;
            }
        }
    }
}
