/*
 * Web API endpoints that list an enum's members as Id/Description pairs, either one enum per
 * request or several keyed by the requested name. Both routes go through GetEnumItems, which
 * resolves the enum type by name, reads each member's description through EnumDescConverter and
 * sorts the result by that text.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api
{
    public class EnumController : ApiController
    {
        [HttpGet]
        [Route("api/enum/{name}")]
        public List<EnumItem> Get(string name)
        {
            return GetEnumItems(name);
        }

        /// <summary>
        /// The name is resolved as a type in the SelveMex.Common.BLL namespace of the assembly
        /// holding AddressType; with throwOnError true, an unknown name throws instead of returning
        /// null.
        /// </summary>
        private static List<EnumItem> GetEnumItems(string name)
        {
            List<EnumItem> enums = new List<EnumItem>();
            Type t = typeof(AddressType).Assembly.GetType($"SelveMex.Common.BLL.{name}", true);

            foreach (var item in Enum.GetValues(t))
            {
                // The (int) cast unboxes the enum value, so this works only for enums whose
                // underlying type is int.
                enums.Add(new EnumItem
                {
                    Description = EnumDescConverter.GetEnumDescription(t, item.ToString()),
                    Id = (int)item
                });
            }

            return enums.OrderBy(e => e.Description).ToList();
        }

        [HttpGet]
        [Route("api/enum/getmany/{names}")]
        public Dictionary<string, List<EnumItem>> GetMany(string names)
        {
            Dictionary<string, List<EnumItem>> map = new Dictionary<string, List<EnumItem>>();
            string[] listOfNames = names.Split(',');
            foreach (var name in listOfNames)
            {
                // An unknown name throws, which fails the whole request; a name repeated in the
                // list just overwrites its earlier entry.
                map[name] = GetEnumItems(name);
            }
            return map;
        }
    }
}
