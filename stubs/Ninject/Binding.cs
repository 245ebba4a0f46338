// Ninject stand-in: bindings and the fluent syntax that registers them (To, ToSelf, ToMethod, ToProvider, When..., In..., With...).
using System;
using System.Collections.Generic;
using Ninject.Activation;

namespace Ninject
{
    internal class Binding
    {
        public Binding(Type service)
        {
            Service = service;
        }

        public Type Service { get; }

        /// <summary>The class to build; an open generic is closed over the requested service's arguments.</summary>
        public Type Implementation { get; set; }

        public Func<IContext, object> Method { get; set; }

        public Type ProviderType { get; set; }

        public Func<IRequest, bool> Condition { get; set; }

        /// <summary>Returns the object whose lifetime the instance shares; null means a new instance each time.</summary>
        public Func<IContext, object> Scope { get; set; }

        public IDictionary<string, Func<IContext, object>> ConstructorArguments { get; } = new Dictionary<string, Func<IContext, object>>();
    }

    public interface IBindingToSyntax<T>
    {
        IBindingWhenInNamedWithOrOnSyntax<T> To<TImplementation>() where TImplementation : T;

        IBindingWhenInNamedWithOrOnSyntax<T> To(Type implementation);

        IBindingWhenInNamedWithOrOnSyntax<T> ToSelf();

        IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method);

        IBindingWhenInNamedWithOrOnSyntax<T> ToMethod<TImplementation>(Func<IContext, TImplementation> method) where TImplementation : T;

        IBindingWhenInNamedWithOrOnSyntax<T> ToProvider<TProvider>() where TProvider : IProvider;
    }

    /// <summary>
    /// Unlike Ninject, this syntax offers no Named or OnActivation, and only the members declared
    /// here can be chained.
    /// </summary>
    public interface IBindingWhenInNamedWithOrOnSyntax<T>
    {
        IBindingWhenInNamedWithOrOnSyntax<T> WhenTargetHas<TAttribute>() where TAttribute : Attribute;

        IBindingWhenInNamedWithOrOnSyntax<T> WhenInjectedInto<TParent>();

        IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope();

        IBindingWhenInNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope);

        IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, Func<IContext, object> callback);
    }

    internal class BindingBuilder<T> : IBindingToSyntax<T>, IBindingWhenInNamedWithOrOnSyntax<T>
    {
        private readonly Binding binding;

        public BindingBuilder(Binding binding)
        {
            this.binding = binding;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> To<TImplementation>() where TImplementation : T => To(typeof(TImplementation));

        public IBindingWhenInNamedWithOrOnSyntax<T> To(Type implementation)
        {
            binding.Implementation = implementation;
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToSelf() => To(binding.Service);

        public IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method)
        {
            binding.Method = ctx => method(ctx);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToMethod<TImplementation>(Func<IContext, TImplementation> method) where TImplementation : T
        {
            binding.Method = ctx => method(ctx);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToProvider<TProvider>() where TProvider : IProvider
        {
            binding.ProviderType = typeof(TProvider);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> WhenTargetHas<TAttribute>() where TAttribute : Attribute
        {
            binding.Condition = r => r.Target != null && r.Target.IsDefined(typeof(TAttribute), true);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> WhenInjectedInto<TParent>()
        {
            binding.Condition = r => r.ParentContext is Context parent && parent.Implementation != null
                                     && typeof(TParent).IsAssignableFrom(parent.Implementation);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope() => InScope(ctx => ctx.Kernel);

        public IBindingWhenInNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope)
        {
            binding.Scope = scope;
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, Func<IContext, object> callback)
        {
            binding.ConstructorArguments[name] = callback;
            return this;
        }
    }
}
