// Stand-in for the framework's user record (DRAVIVEL_USER), with the divisions the user may work in.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER", FriendlyName = "User")]
    public partial class DravivelUserBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "USER_NAME", Required = true, MaxLength = 60)] public string UserName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Required = true, MaxLength = 60)] public string LastName { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", MaxLength = 30)] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "MIDDLE_NAME", MaxLength = 30)] public string MiddleName { get; set; }
        [PropertyDescription(FieldName = "NAME_SUFFIX")] public NameSuffix? NameSuffix { get; set; }
        [PropertyDescription(FieldName = "NAME_PREFIX")] public NamePrefix? NamePrefix { get; set; }
        [PropertyDescription(FieldName = "IS_PROVIDER")] public bool? IsProvider { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "IS_ADMINISTRATOR")] public bool? IsAdministrator { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_ROLE_ID")] public int? DravivelRoleId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "PHONE", MaxLength = 30)] public string Phone { get; set; }
        [PropertyDescription(FieldName = "EXTENSION", MaxLength = 10)] public string Extension { get; set; }
        [PropertyDescription(FieldName = "FAX", MaxLength = 30)] public string Fax { get; set; }
        [PropertyDescription(FieldName = "EMAIL_ADDRESS", MaxLength = 100)] public string EmailAddress { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_SPECIALTY_ID")] public int? ProviderSpecialtyId { get; set; }
        [PropertyDescription(FieldName = "IS_PCP")] public bool? IsPcp { get; set; }
        [PropertyDescription(FieldName = "CAN_FINALIZE")] public bool? CanFinalize { get; set; }
        [PropertyDescription(FieldName = "NPI", MaxLength = 10)] public string Npi { get; set; }
        [PropertyDescription(FieldName = "MEDICAL_LICENSE", MaxLength = 30)] public string MedicalLicense { get; set; }
        [PropertyDescription(FieldName = "UPIN", MaxLength = 10)] public string Upin { get; set; }
        [PropertyDescription(FieldName = "GENDER")] public UserGender? Gender { get; set; }
        [PropertyDescription(FieldName = "GLOBAL_RESTRICTED_ACCESS")] public bool? GlobalRestrictedAccess { get; set; }
        [PropertyDescription(FieldName = "EPCS_AUTHORIZED")] public bool? EpcsAuthorized { get; set; }
        [PropertyDescription(FieldName = "TORSANIA")] public bool? TorsaNia { get; set; }
        [PropertyDescription(FieldName = "EMERGENCY_ROLE_ID")] public int? EmergencyRoleId { get; set; }
        [PropertyDescription(FieldName = "ENABLED_EMERGENCY_ACCESS")] public bool? EnabledEmergencyAccess { get; set; }
        [PropertyDescription(FieldName = "GLOBAL_RESTRICTED_ACC_EMERG")] public bool? GlobalRestrictedAccEmerg { get; set; }
        [PropertyDescription(FieldName = "LICENSE_EXPIRATION")] public DateTime? LicenseExpiration { get; set; }
        [PropertyDescription(FieldName = "TWOFA_SECRET", MaxLength = 100)] public string TwofaSecret { get; set; }
        /// <summary>When the password was last set.</summary>
        [PropertyDescription(FieldName = "PASSWORD_DATE")] public DateTime? PasswordDate { get; set; }
        /// <summary>The PIN's salted hash (PinHash).</summary>
        [PropertyDescription(FieldName = "PIN", MaxLength = 200)] public string Pin { get; set; }
        /// <summary>The class of the row (its name): providers are ProviderBLL rows.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }

        public string DisplayName => string.IsNullOrEmpty(FirstName) ? LastName : LastName + ", " + FirstName;

        public string FullDisplayName =>
            string.Join(" ", new[] { NamePrefix?.ToString(), FirstName, MiddleName, LastName, NameSuffix?.ToString() }
                .Where(s => !string.IsNullOrEmpty(s)));

        public BindingListCachedDelete<DivisionAccessBLL> UserAccessDivisions => Children<DivisionAccessBLL>("DRAVIVEL_USER_ID");

        public BindingListCachedDelete<SelveMex.Common.BLL.ImageIndexing.ImgRoleUserBLL> AllImageRoleUsers => Children<SelveMex.Common.BLL.ImageIndexing.ImgRoleUserBLL>("DRAVIVEL_USER_ID");

        /// <summary>The user's role (DravivelRoleId), read when asked for; null for none.</summary>
        public SelveMex.Common.BLL.Role.DravivelRoleBLL Role => DravivelRoleId.HasValue
            ? new EntityFinder(ConnectionString).SafeLoad<SelveMex.Common.BLL.Role.DravivelRoleBLL>(DravivelRoleId.Value)
            : null;

        /// <summary>
        /// Whether a password set at PasswordDate has outlived lifetimeDays (0 or less: never); a user
        /// with no PasswordDate has not been given one to expire.
        /// </summary>
        public bool IsPasswordExpired(DateTime now, int lifetimeDays) =>
            lifetimeDays > 0 && PasswordDate.HasValue && PasswordDate.Value.AddDays(lifetimeDays) < now;

        public bool IsPinRegistered() => !string.IsNullOrEmpty(Pin);

        /// <summary>The divisions the user has active access to.</summary>
        public IEnumerable<int> GetUserDivisionIds() =>
            UserAccessDivisions.Where(a => a.Active == true && a.DivisionId.HasValue).Select(a => a.DivisionId.Value).Distinct();

        /// <summary>Whether the user may open the patient: one not restricted, or any with global restricted access.</summary>
        public bool CanAccessRestrictedPatient(int patientId)
        {
            if (GlobalRestrictedAccess == true)
                return true;
            using (var trans = new TransBLL(ConnectionString))
                return Search<Patient.PatientBLL>(trans, "", new[] { new Predicate("PATIENT_ID", Operator.Equal, patientId) })
                    .FirstOrDefault()?.RestrictAccess != true;
        }

        /// <summary>The divisions the user may work in: his own and those of his active division accesses.</summary>
        public List<int> AccessibleDivisionIds(TransBLL trans)
        {
            var ids = Search<DivisionAccessBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, DravivelUserId) })
                .Where(a => a.Active != false).Select(a => a.DivisionId.Value).ToList();
            if (DivisionId != null)
                ids.Add(DivisionId.Value);
            return ids.Distinct().ToList();
        }

        /// <summary>The active users who work in a division this user works in.</summary>
        public List<DravivelUserBLL> GetAllAccessibleUsers()
        {
            using (var trans = new TransBLL(ConnectionString))
            {
                List<int> divisions = AccessibleDivisionIds(trans);
                if (divisions.Count == 0)
                    return new List<DravivelUserBLL> { this };
                var ids = Search<DivisionAccessBLL>(trans, "", new[] { new Predicate("DIVISION_ID", Operator.In, divisions) })
                    .Where(a => a.Active != false).Select(a => a.DravivelUserId.Value).ToList();
                var users = Search<DravivelUserBLL>(trans, "", new[] { new Predicate("ACTIVE", Operator.Equal, true) });
                return users.Where(u => ids.Contains(u.DravivelUserId.Value) || (u.DivisionId != null && divisions.Contains(u.DivisionId.Value))).ToList();
            }
        }
    }

    [ClassDescription(TableName = "DIVISION_ACCESS", FriendlyName = "Division Access")]
    public class DivisionAccessBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DIVISION_ACCESS_ID")] public int? DivisionAccessId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_RESOURCE_ID")] public int? DravivelResourceId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true)] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "SCHEDULABLE")] public bool? Schedulable { get; set; }
        [PropertyDescription(FieldName = "WEB_SCHEDULABLE")] public bool? WebSchedulable { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }

    /// <summary>A server the program runs on, by machine name.</summary>
    [ClassDescription(TableName = "MACHINE", FriendlyName = "Machine")]
    public class MachineBLL : EntityBase
    {
        [PropertyDescription(FieldName = "MACHINE_ID")] public int? MachineId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100)] public string Name { get; set; }
    }
}
