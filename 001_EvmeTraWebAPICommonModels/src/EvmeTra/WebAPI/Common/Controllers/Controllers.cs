namespace EvmeTra.WebAPI.Common.Controllers {
    using EvmeTra.WebAPI.Common.Models;
    using System.Data.SqlClient;
    using System.Web.Http;
    using SelveMex.Common.BLL.ORMapping;
    using SelveMex.Common.BLL;
    using System.Net.Http;
    using System.Web;
}
