/*
 * Display model for a single lock. It holds the lock's id, its type as both an enum and a name,
 * the key of the locked item, and the user and date of acquisition.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lock
{
    [TypeScriptCodeGen()]
    public class LockViewModel : ModelBase
    {
        [PropertyDescription(Label = "Lock Id", Hint = "Primary Key of the lock.")]
        public int? LogicalLockId { get; set; }

        [PropertyDescription(Label = "Lock Type", Hint = "Lock Type")]
        public LockType? LockType { get; set; }

        [PropertyDescription(Label = "Lock Type", Hint = "Lock Type")]
        public string LockName { get; set; }

        /// <summary>
        /// This is a nullable int, so a lock can be shown without an identifying key.
        /// </summary>
        [PropertyDescription(Label = "Identifying Key", Hint = "The primary key of the item(s) that the lock refers to.")]
        public int? IdentifyingKey { get; set; }

        /// <summary>
        /// Create_User holds the acquiring user as text, not as a user id.
        /// </summary>
        [PropertyDescription(Label = "Lock Owner", Hint = "The user that acquired the lock.")]
        public string Create_User { get; set; }

        /// <summary>
        /// Create_Date is not nullable, so an unset value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        [PropertyDescription(Label = "Date Acquired", Hint = "The Date the lock was acquired.", LogicalFieldType = LogicalFieldType.DateTime)]
        public DateTime Create_Date { get; set; }
    }
}
