/*
 * Lists reports for display. One endpoint returns all folders with the reports the user may see,
 * and the other returns published reports for the requested publish contexts. Visibility is
 * decided through prefMgr: report authors see every report in the folder view, while everyone else
 * sees only published reports that CanAccessReport allows. The context endpoint applies the
 * publish and access filters to every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Report;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Report;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Report
{
  public class ReportViewController : ApiController
  {
    private readonly IEntityFinder finder;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly IPrefMgr prefMgr;

    public ReportViewController(IEntityFinder finder, IHTTPResponseMaker responseMaker, IPrefMgr prefMgr)
    {
      this.finder = finder;
      this.responseMaker = responseMaker;
      this.prefMgr = prefMgr;
    }
    
    [HttpGet]
    [Route("api/ReportView")]
    public HttpResponseMessage Get()
    {
      // Both searches are sorted by NAME, so Build receives folders and reports in name order.
      var folders = finder.Search<ReportFolderBLL>("NAME");
      var reports = finder.Search<ReportBLL>("NAME");
      
      if (!prefMgr.ReportsAndQueries.AuthorReports)
      {
        // IsPublished null counts as false, so a report with no published flag is hidden from
        // non-authors.
        reports = reports.FindAll(r => r.IsPublished.GetValueOrDefault() && prefMgr.CanAccessReport(r.ReportId.Value));
      }
      
      var vms = ReportViewModel.Build(folders, reports);

      return responseMaker.CreateOkResponse(Request, vms);
    }

    [HttpGet]
    [Route("api/ReportView/ForContexts")]
    public HttpResponseMessage Get([FromUri] List<int> contexts)
    {
      // A missing or empty context list returns an empty list without running a search.
      if (contexts == null || contexts.Count == 0)
      {
        return responseMaker.CreateOkResponse(Request, new List<ReportViewModel>());
      }
      
      // The search keeps only IS_PUBLISHED = 1 rows whose PUBLISH_CONTEXT is in the list, ordered
      // by NAME. CanAccessReport then filters per report, with no exemption for authors.
      var orderedContexts = finder.Search<ReportBLL>("NAME",
                                                     false,
                                                     new Predicate("IS_PUBLISHED", Operator.Equal, 1),
                                                     new Predicate("PUBLISH_CONTEXT", Operator.In, contexts)
                                                    )
                                  .Where(r => prefMgr.CanAccessReport(r.ReportId.Value))
                                  .OrderBy(r => r.PublishContext.GetValueOrDefault() ==
                                                ReportPublishContext.Menu ? 0 : 1);

      var vms = orderedContexts.Select(r => new ReportViewModel(r)).ToList();
      
      return responseMaker.CreateOkResponse(Request, vms);
    }
    
    
  }
}
