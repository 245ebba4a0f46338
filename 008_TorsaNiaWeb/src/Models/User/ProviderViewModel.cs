/*
 * Read-only provider profile for the web layer, built only from a ProviderBLL whose matching
 * properties Mapper copies in. It repeats every scalar field of DravivelUserModel, with shorter
 * descriptions. It adds the provider-of-record and supervising-provider ids and a DEA expiration.
 * It has no parameterless constructor and no division-access list, so every instance comes from a
 * BLL object in a single mapping call.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Web;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class ProviderViewModel : ModelBase
    {
        /// <summary>
        /// Filled in one Mapper call in the to-model direction; unlike DravivelUserModel, nothing
        /// is excluded, because this model has no list to convert.
        /// </summary>
        public ProviderViewModel(ProviderBLL provider)
        {
            Mapper.MapAll(this, provider, MapDirection.ToModel);
        }

        /// <summary>
        /// The provider of record is held as an int reference rather than a name; neither it nor
        /// SupervisingProviderId appears in DravivelUserModel.
        /// </summary>
        [PropertyDescription(Label = "Provider Of Record")]
        public int? ProviderOfRecordId { get; set; }

        /// <summary>
        /// The supervising provider is held as a nullable id, so it is null when unset.
        /// </summary>
        [PropertyDescription(Label = "Supervising Provider")]
        public int? SupervisingProviderId { get; set; }

        [PropertyDescription(Label = "Full Display Name")]
        public string FullDisplayName { get; set; }

        [PropertyDescription(Label = "Is Provider?")]
        public bool? IsProvider { get; set; }

        [PropertyDescription(Label = "Name")]
        public string DisplayName { get; set; }

        [PropertyDescription(Label = "Dravivel User ID")]
        public int? DravivelUserId { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        [PropertyDescription(Label = "Middle Name")]
        public string MiddleName { get; set; }

        [PropertyDescription(Label = "Suffix")]
        public NameSuffix? NameSuffix { get; set; }

        [PropertyDescription(Label = "Prefix")]
        public NamePrefix? NamePrefix { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }

        [PropertyDescription(Label = "Is Administrator?")]
        public bool? IsAdministrator { get; set; }

        /// <summary>
        /// The label reads Role, but the value is the role's numeric id.
        /// </summary>
        [PropertyDescription(Label = "Role")]
        public int? DravivelRoleId { get; set; }

        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }

        [PropertyDescription(Label = "Phone")]
        public string Phone { get; set; }

        [PropertyDescription(Label = "Extension")]
        public string Extension { get; set; }

        [PropertyDescription(Label = "Fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Described only by its logical type, with no label, hint or length, unlike the labelled
        /// fields around it.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Email)]
        public string EmailAddress { get; set; }

        [PropertyDescription(Label = "Specialty")]
        public int? ProviderSpecialtyId { get; set; }

        [PropertyDescription(Label = "Is PCP?")]
        public bool? IsPcp { get; set; }

        [PropertyDescription(Label = "Can Finalize?")]
        public bool? CanFinalize { get; set; }

        [PropertyDescription(Label = "NPI")]
        public string Npi { get; set; }

        /// <summary>
        /// Carries a hint and Required = false but no label, the reverse of most fields in this
        /// class, which carry only a label.
        /// </summary>
        [PropertyDescription(Hint = "The Provider's State Medical License number.", Scale = 0, Required = false)]
        public string MedicalLicense { get; set; }

        [PropertyDescription(Label = "UPIN")]
        public string Upin { get; set; }

        [PropertyDescription(Label = "Gender")]
        public UserGender? Gender { get; set; }

        [PropertyDescription(Label = "Global Restricted Access")]
        public bool? GlobalRestrictedAccess { get; set; }

        [PropertyDescription(Label = "EPCS Authorized")]
        public bool? EpcsAuthorized { get; set; }

        [PropertyDescription(Label = "TorsaNia")]
        public bool? TorsaNia { get; set; }

        [PropertyDescription(Label = "Emergency Role Id")]
        public int? EmergencyRoleId { get; set; }

        [PropertyDescription(Label = "Enable Emergency Access")]
        public bool? EnabledEmergencyAccess { get; set; }

        [PropertyDescription(Label = "Global Restricted Access During Emergency Access")]
        public bool? GlobalRestrictedAccEmerg { get; set; }

        [PropertyDescription(Label = "License Expiration")]
        public DateTime? LicenseExpiration { get; set; }

        /// <summary>
        /// Only this profile model has a DEA expiration; DravivelUserModel has a license expiration
        /// but no DEA one.
        /// </summary>
        [PropertyDescription(Label = "Dea Expiration")]
        public DateTime? DeaExpiration { get; set; }
    }
}
