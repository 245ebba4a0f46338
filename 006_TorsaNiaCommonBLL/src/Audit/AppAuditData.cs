/*
 * Looks up audit view rows for one record of an entity type. An instance of the type is created
 * only to read its table name, and tables outside the audited set return an empty list without
 * touching the database. Otherwise a search, filtered by the type's registered audit events, runs
 * inside a transaction created for the call and never committed. A small holder class wraps a
 * Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient.Forms;

namespace TorsaNia.Common.BLL.Audit
{
  public class AppAuditData
  {
    private readonly ITransFactory transFactory;
    private readonly AppAuditViewSvc appAuditViewSvc;

    public AppAuditData(ITransFactory transFactory, AppAuditViewSvc appAuditViewSvc)
    {
      this.transFactory = transFactory;
      this.appAuditViewSvc = appAuditViewSvc;
    }

    public List<AppAuditView> FetchForEntity(System.Type entityType, int id)
    {
      // Activator needs a public parameterless constructor, and a type that does not implement
      // IEntityBase fails here with InvalidCastException.
      var entity = (IEntityBase)Activator.CreateInstance(entityType);

      if (!AppAuditTables.Tables.Contains(entity.TableName))
        return new List<AppAuditView>();

      var args = new AppAuditSearchArgs
      {
        TableName = entity.TableName,
        RecordId = id,
        AppAuditEvents = AppAuditViewContextRegistry.GetEventFilter(entityType).Cast<int>().ToList()
      };

      using (var t = transFactory.CreateTrans())
      {
        return appAuditViewSvc.Search(t, args);
      }
    }

  }
  public class AuditInfo
  {
    public AuditInfo(Type type)
    {
      Type = type;
    }
    public Type Type { get; }
  }
}
