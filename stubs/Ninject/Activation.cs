// Ninject stand-in: what a provider or a ToMethod callback is told about the object being resolved.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ninject.Activation
{
    public interface IContext
    {
        IKernel Kernel { get; }

        IRequest Request { get; }
    }

    public interface IRequest
    {
        Type Service { get; }

        /// <summary>The parameter or property being injected; null for a direct Get.</summary>
        ITarget Target { get; }

        /// <summary>The context of the object the target belongs to; null for a direct Get.</summary>
        IContext ParentContext { get; }
    }

    public interface ITarget
    {
        string Name { get; }

        Type Type { get; }

        MemberInfo Member { get; }

        bool IsDefined(Type attributeType, bool inherit);
    }

    public interface IProvider
    {
        Type Type { get; }

        object Create(IContext context);
    }

    public abstract class Provider<T> : IProvider
    {
        public Type Type => typeof(T);

        public object Create(IContext context) => CreateInstance(context);

        protected abstract T CreateInstance(IContext context);
    }

    internal class Context : IContext
    {
        public Context(IKernel kernel, IRequest request, Type implementation)
        {
            Kernel = kernel;
            Request = request;
            Implementation = implementation;
        }

        public IKernel Kernel { get; }

        public IRequest Request { get; }

        /// <summary>The class being built, when the kernel builds it itself.</summary>
        public Type Implementation { get; set; }
    }

    internal class Request : IRequest
    {
        public Request(Type service, ITarget target, IContext parentContext, IDictionary<string, object> arguments = null)
        {
            Service = service;
            Target = target;
            ParentContext = parentContext;
            Arguments = arguments ?? new Dictionary<string, object>();
            Depth = parentContext == null ? 0 : ((Request)parentContext.Request).Depth + 1;
        }

        public Type Service { get; }

        public ITarget Target { get; }

        public IContext ParentContext { get; }

        /// <summary>Constructor arguments by parameter name, given by a factory call.</summary>
        public IDictionary<string, object> Arguments { get; }

        public int Depth { get; }
    }

    internal class Target : ITarget
    {
        private readonly ICustomAttributeProvider attributes;

        public Target(ParameterInfo parameter)
        {
            Name = parameter.Name;
            Type = parameter.ParameterType;
            Member = parameter.Member;
            attributes = parameter;
        }

        public Target(PropertyInfo property)
        {
            Name = property.Name;
            Type = property.PropertyType;
            Member = property;
            attributes = property;
        }

        public string Name { get; }

        public Type Type { get; }

        public MemberInfo Member { get; }

        public bool IsDefined(Type attributeType, bool inherit) => attributes.IsDefined(attributeType, inherit);
    }
}
