// Stand-in for what the framework's finder view services share: a search of one view (or record),
// in the caller's transaction or in one of their own.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.FinderSearch
{
    public abstract class ViewSvcBase<T> where T : EntityBase
    {
        protected ViewSvcBase(string connectionString)
        {
            ConnectionString = connectionString;
        }

        protected string ConnectionString { get; }

        /// <summary>The rows matching every predicate of the helper, in sort order ("COL [DESC], ...").</summary>
        protected List<T> Search(TransBLL trans, string sortExpression, SearchHelper preds, PagingArg paging = null)
        {
            return EntityBase.Search<T>(trans, sortExpression, preds.Predicates.ToArray(), paging);
        }

        protected List<T> Search(string sortExpression, SearchHelper preds, PagingArg paging = null)
        {
            return Search<T>(sortExpression, preds, paging);
        }

        /// <summary>The same search over another view or record.</summary>
        protected List<TOther> Search<TOther>(string sortExpression, SearchHelper preds, PagingArg paging = null) where TOther : EntityBase
        {
            using (var trans = new TransBLL(ConnectionString))
            {
                List<TOther> list = EntityBase.Search<TOther>(trans, sortExpression, preds.Predicates.ToArray(), paging);
                trans.Commit();
                return list;
            }
        }
    }
}
