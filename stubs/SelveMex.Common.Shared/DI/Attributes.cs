// Stand-in for the framework's injection markers, read by the Ninject bindings of 003 and 008.
using System;

namespace SelveMex.Common.Shared.DI
{
    /// <summary>Marks the constructor, property or method the container injects.</summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field)]
    public class InjectableAttribute : Attribute
    {
    }

    /// <summary>A parameter that takes the signed-in user.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class CurrentUser : Attribute
    {
    }

    /// <summary>A parameter that takes this server's machine record.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class CurrentMachine : Attribute
    {
    }

    /// <summary>A string parameter that takes the database connection string.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class ConnectionStringAttribute : Attribute
    {
    }
}
