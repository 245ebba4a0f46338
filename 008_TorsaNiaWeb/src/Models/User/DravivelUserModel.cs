/*
 * Editable user record for the web layer, with name, contact, role, division, provider credential
 * and emergency-access fields described for TypeScript generation. The mapping constructor copies
 * matching properties from a DravivelUserBLL through Mapper but skips the division-access list. It
 * then converts each BLL division access into a DivisionAccessModel and appends it to
 * UserAccessDivisions. That list comes from its property initializer, so it exists before either
 * constructor body runs and stays empty for an instance made with the parameterless constructor.
 * Every scalar field is nullable or a string, so a value can be absent whatever the Required flag
 * in its description says.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class DravivelUserModel : ModelBase
    {
        /// <summary>
        /// Leaves every scalar field null and UserAccessDivisions as an empty list.
        /// </summary>
        public DravivelUserModel()
        { }

        /// <summary>
        /// Copying happens in two steps: scalar fields go through Mapper, then the division list is
        /// copied by hand, because its element type is DivisionAccessBLL on the source and
        /// DivisionAccessModel here.
        /// </summary>
        public DravivelUserModel(DravivelUserBLL user)
        {
            // UserAccessDivisions is named in the exclusion list so Mapper leaves the model's list
            // untouched; the next line fills it with converted elements instead.
            Mapper.MapAllExcept(this, user, MapDirection.ToModel, new List<string> { "UserAccessDivisions" });

            // Each DivisionAccessBLL is wrapped in its own DivisionAccessModel and added in source
            // order, so a user with three division accesses ends with three entries in the list
            // created by the property initializer.
            user.UserAccessDivisions.ForEach(a => UserAccessDivisions.Add(new DivisionAccessModel(a)));
        }

        #region "Provider Fields"

        /// <summary>
        /// This region holds the general user fields as well as the provider ones. IsProvider is a
        /// nullable bool, so null is a third state beside true and false; every bool field here is
        /// described with MaxLength 1.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Is Provider?",
                                                       Hint = "Is the user a provider?",
                                                       Scale = 0,
                                                       Required = false)]
        public bool? IsProvider { get; set; }

        /// <summary>
        /// Labelled simply Name and described with MaxLength -1, the same length value given to
        /// FullDisplayName and LicenseExpiration; not required.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = -1,
                                                       Label = "Name",
                                                       Hint = "User's Display Name",
                                                       Scale = 0,
                                                       Required = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Kept separate from DisplayName, with an empty Hint and no Required flag.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                              MaxLength = -1,
                                              Label = "Full Display Name",
                                              Hint = "",
                                              Scale = 0,
                                              Required = false)]
        public string FullDisplayName { get; set; }

        /// <summary>
        /// Nullable identifier, so an instance made with the parameterless constructor has no id
        /// until one is assigned; like the other integer and enum fields, it is described with
        /// MaxLength 9.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Dravivel User ID",
                                                       Hint = "DraviVel User ID.",
                                                       Scale = 0,
                                                       Required = false)]
        public int? DravivelUserId { get; set; }

        /// <summary>
        /// The only name field marked Required, and it has the longest name limit at 60 characters;
        /// first and middle names allow 30.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 60,
                                                       Label = "Last Name",
                                                       Hint = "User's Last Name.",
                                                       Scale = 0,
                                                       Required = true)]
        public string LastName { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 30,
                                                       Label = "First Name",
                                                       Hint = "User's First Name.",
                                                       Scale = 0,
                                                       Required = false)]
        public string FirstName { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 30,
                                                       Label = "Middle Name",
                                                       Hint = "User's Middle Name.",
                                                       Scale = 0,
                                                       Required = false)]
        public string MiddleName { get; set; }

        /// <summary>
        /// Enum-typed like NamePrefix, and nullable, so having no suffix is a valid state.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Suffix",
                                                       Hint = "User Name Suffix.",
                                                       Scale = 0,
                                                       Required = false)]
        public NameSuffix? NameSuffix { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Prefix",
                                                       Hint = "User Name Prefix.",
                                                       Scale = 0,
                                                       Required = false)]
        public NamePrefix? NamePrefix { get; set; }

        /// <summary>
        /// Required in its description but still a nullable bool, so the type itself lets null
        /// through; any check must come from code that reads the Required flag.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Active",
                                                       Hint = "Indicates if the User is Active.",
                                                       Scale = 0,
                                                       Required = true)]
        public bool? Active { get; set; }

        /// <summary>
        /// LastName, Active, IsAdministrator, DravivelRoleId, DivisionId, IsPcp and CanFinalize are
        /// the seven fields here marked Required = true, and all seven can still hold null.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Is Administrator?",
                                                       Hint = "Indicates if the User is an Administrator.",
                                                       Scale = 0,
                                                       Required = true)]
        public bool? IsAdministrator { get; set; }

        /// <summary>
        /// Holds the role's numeric id, not its name; the separate EmergencyRoleId holds the role
        /// used for emergency access.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Role",
                                                       Hint = "The User's Role. ",
                                                       Scale = 0,
                                                       Required = true)]
        public int? DravivelRoleId { get; set; }

        /// <summary>
        /// The primary division is held as a single id; UserAccessDivisions holds the list of
        /// division-access entries alongside it.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Division Id",
                                                       Hint = "The ID for the User's primary division.  ",
                                                       Scale = 0,
                                                       Required = true)]
        public int? DivisionId { get; set; }

        /// <summary>
        /// Phone and Fax are tagged LogicalFieldType.Phone, while Extension beside them uses
        /// Default; all three allow 20 characters.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Phone,
                                                       MaxLength = 20,
                                                       Label = "Phone",
                                                       Hint = "User's Telephone Number.",
                                                       Scale = 0,
                                                       Required = false)]
        public string Phone { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 20,
                                                       Label = "Extension",
                                                       Hint = "Phone Extension.",
                                                       Scale = 0,
                                                       Required = false)]
        public string Extension { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Phone,
                                                       MaxLength = 20,
                                                       Label = "Fax",
                                                       Hint = "User's Fax Number.",
                                                       Scale = 0,
                                                       Required = false)]
        public string Fax { get; set; }

        /// <summary>
        /// The only field here tagged LogicalFieldType.Email, with a 50-character limit.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Email,
                                                       MaxLength = 50,
                                                       Label = "Email Address",
                                                       Hint = "User's e-mail address.",
                                                       Scale = 0,
                                                       Required = false)]
        public string EmailAddress { get; set; }

        /// <summary>
        /// The specialty is stored as a numeric id rather than text, and it is nullable, so a user
        /// can have none.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Specialty",
                                                       Hint = "Provider's Specialty.",
                                                       Scale = 0,
                                                       Required = false)]
        public int? ProviderSpecialtyId { get; set; }

        /// <summary>
        /// Required in its description, as is CanFinalize, although their hints describe both as
        /// provider abilities.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Is PCP?",
                                                       Hint = "Indicates if provider can be assigned as a PCP.",
                                                       Scale = 0,
                                                       Required = true)]
        public bool? IsPcp { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Can Finalize?",
                                                       Hint = "Indicates whether the provider is able to mark an encounter as finalized.",
                                                       Scale = 0,
                                                       Required = true)]
        public bool? CanFinalize { get; set; }

        /// <summary>
        /// Allows 40 characters, twice the 20 allowed for MedicalLicense and Upin.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 40,
                                                       Label = "NPI",
                                                       Hint = "The Provider's National Provider Identifier.",
                                                       Scale = 0,
                                                       Required = false)]
        public string Npi { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 20,
                                                       Label = "Medical License",
                                                       Hint = "The Provider's State Medical License number.",
                                                       Scale = 0,
                                                       Required = false)]
        public string MedicalLicense { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 20,
                                                       Label = "UPIN",
                                                       Hint = "The Provider's UPIN number.",
                                                       Scale = 0,
                                                       Required = false)]
        public string Upin { get; set; }

        /// <summary>
        /// A nullable UserGender enum, so an unset gender stays null instead of taking the enum's
        /// default value.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 9,
                                                       Label = "Gender",
                                                       Hint = "The Gender of the Dravivel User.",
                                                       Scale = 0,
                                                       Required = false)]
        public UserGender? Gender { get; set; }

        /// <summary>
        /// Covers normal use; GlobalRestrictedAccEmerg is the separate flag for the same access
        /// during emergency access.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                              MaxLength = 1,
                                              Label = "Global Restricted Access",
                                              Hint = "When true, a user has access to all restricted patients.",
                                              Scale = 0,
                                              Required = false)]
        public bool? GlobalRestrictedAccess { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                              MaxLength = 1,
                                              Label = "EPCS Authorized",
                                              Hint = "When true, the provider is authorized to electronically prescribe and digitally sign controlled substance prescriptions.",
                                              Scale = 0,
                                              Required = false)]
        public bool? EpcsAuthorized { get; set; }

        /// <summary>
        /// Shares its name with the first segment of this namespace; inside the class, the bare
        /// name TorsaNia resolves to this property.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "TorsaNia",
                                                       Hint = "Enables access to TorsaNia.",
                                                       Scale = 0,
                                                       Required = false)]
        public bool? TorsaNia { get; set; }

        /// <summary>
        /// Nullable and not required, so a user can have no emergency role; together with
        /// EnabledEmergencyAccess and GlobalRestrictedAccEmerg it makes up the emergency-access
        /// settings.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                              MaxLength = 9,
                                              Label = "Emergency Role Id",
                                              Hint = "The Role used for Emergency Access.",
                                              Scale = 0,
                                              Required = false)]
        public int? EmergencyRoleId { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                                       MaxLength = 1,
                                                       Label = "Enable Emergency Access",
                                                       Hint = "Enable Emergency Access.",
                                                       Scale = 0,
                                                       Required = false)]
        public bool? EnabledEmergencyAccess { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Default,
                                              MaxLength = 1,
                                              Label = "Global Restricted Access During Emergency Access",
                                              Hint = "Allow Global Restricted Access during Emergency Access.",
                                              Scale = 0,
                                              Required = false)]
        public bool? GlobalRestrictedAccEmerg { get; set; }

        /// <summary>
        /// The only field here tagged LogicalFieldType.DateTime; it is a nullable DateTime, so a
        /// missing expiration is stored as null.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime,
                                                       MaxLength = -1,
                                                       Label = "License Expiration",
                                                       Hint = "The Date that the Provider's Medical License expires.",
                                                       Scale = 0,
                                                       Required = false)]
        public DateTime? LicenseExpiration { get; set; }
        #endregion

        /// <summary>
        /// Initialized inline, so the list is non-null after either constructor unless reassigned;
        /// the mapping constructor appends to it, and the TypeScriptCodeGenReference attribute
        /// names DivisionAccessModel.
        /// </summary>
        [TypeScriptCodeGenReference("DivisionAccessModel", "", false)]
        [PropertyDescription(Label = "User Access Divisions")]
        public List<DivisionAccessModel> UserAccessDivisions { get; set; } = new List<DivisionAccessModel>();
    }
}
