/*
 * Declares a disposable service with a Reset call.
 */
using System;

namespace TorsaNia.UI.Code.Logout;

public interface ILogoutSvc : IDisposable
{
    void Reset();
}
