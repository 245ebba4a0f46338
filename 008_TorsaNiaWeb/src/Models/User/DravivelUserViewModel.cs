/*
 * Supports a paged user search. DravivelUserViewSearchArgs carries the optional filters, names the
 * unique column and supplies a default sort, while DravivelUserViewModel is one result row, filled
 * from a DravivelUserView through Mapper. Row fields are non-nullable, while the filter fields are
 * nullable or strings.
 */
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.User;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class DravivelUserViewSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// Overrides the base with the user id column name, given as a fixed string.
        /// </summary>
        public override string UniqueField { get { return "DRAVIVEL_USER_ID";  } }

        protected override SortFields DefaultSortOrder
        {
            // Builds a new SortFields on each read: LAST_NAME first, then FIRST_NAME, so rows that
            // share a last name are ordered by first name.
            get { return new SortFields { Fields = { new StringSortField("LAST_NAME"), new StringSortField("FIRST_NAME") } }; }
        }

        [PropertyDescription(Label = "Dravivel User Id")]
        public int? DravivelUserId { get; set; }

        [PropertyDescription(Label = "User Name")]
        public string UserName { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }
    }

    [TypeScriptCodeGen]
    public class DravivelUserViewModel : ModelBase
    {
        public DravivelUserViewModel() { }

        /// <summary>
        /// Copies matching properties from the view row; DravivelUserId, Active, IsProvider and
        /// IsAdministrator are non-nullable, so they always hold a value, false or zero by default.
        /// </summary>
        public DravivelUserViewModel(DravivelUserView view)
        {
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Dravivel User Id")]
        public int DravivelUserId { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "Display Name")]
        public string DisplayName { get; set; }

        [PropertyDescription(Label = "User Name")]
        public string UserName { get; set; }

        [PropertyDescription(Label = "Division")]
        public string Division { get; set; }

        [PropertyDescription(Label = "Site")]
        public string Site { get; set; }

        [PropertyDescription(Label = "Role")]
        public string Role { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool Active { get; set; }

        [PropertyDescription(Label = "Is Provider")]
        public bool IsProvider { get; set; }

        [PropertyDescription(Label = "Is Administrator")]
        public bool IsAdministrator { get; set; }
    }
}
