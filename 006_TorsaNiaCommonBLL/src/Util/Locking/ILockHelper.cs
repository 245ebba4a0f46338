using System;
using SelveMex.Common.BLL.ORMapping;

namespace TorsaNia.Common.BLL.Util.Locking
{
    /// <summary>
    /// This interface describes the LockHelper - clients want to use this to handle the typical lock / load / version check.
    /// </summary>
    public interface ILockHelper
    {
        /// <summary>
        /// Lock, load, and version check - given the entity ID and the version string.
        /// </summary>
        LockHelperResult<T> LockLoadAndVersionCheck<T>(int id, String rowVersion) where T : EntityBase;
        /// <summary>
        /// Lock and load the entity with the given id.
        /// </summary>
        LockHelperResult<T> LockAndLoad<T>(int id) where T : EntityBase;
    }
}
