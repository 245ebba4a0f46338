// Ninject stand-in: the kernel that holds the bindings, builds objects with their constructor and property dependencies, and keeps scoped ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ninject.Activation;
using Ninject.Modules;

namespace Ninject
{
    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message)
        {
        }
    }

    public interface INinjectSettings
    {
        void Set(string key, object value);

        T Get<T>(string key, T defaultValue);
    }

    internal class NinjectSettings : INinjectSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Set(string key, object value) => values[key] = value;

        public T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var value) ? (T)value : defaultValue;
    }

    public interface IKernel : IDisposable
    {
        INinjectSettings Settings { get; }

        IBindingToSyntax<T> Bind<T>();

        IBindingToSyntax<object> Bind(Type service);

        /// <summary>Loads every NinjectModule class of the assemblies.</summary>
        void Load(IEnumerable<Assembly> assemblies);

        T Get<T>();

        object Get(Type service);

        /// <summary>Null when nothing is bound to the service and it is no class the kernel can build.</summary>
        object TryGet(Type service);

        IEnumerable<object> GetAll(Type service);

        /// <summary>Sets the properties marked with the inject attribute.</summary>
        void Inject(object instance);
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, List<Binding>> bindings = new Dictionary<Type, List<Binding>>();
        private readonly Dictionary<Type, Binding> selfBindings = new Dictionary<Type, Binding>();
        private readonly ConditionalWeakTable<object, Dictionary<Tuple<Binding, Type>, object>> scopes =
            new ConditionalWeakTable<object, Dictionary<Tuple<Binding, Type>, object>>();

        public INinjectSettings Settings { get; } = new NinjectSettings();

        public IBindingToSyntax<T> Bind<T>() => new BindingBuilder<T>(AddBinding(typeof(T)));

        public IBindingToSyntax<object> Bind(Type service) => new BindingBuilder<object>(AddBinding(service));

        private Binding AddBinding(Type service)
        {
            var binding = new Binding(service);
            lock (bindings)
            {
                if (!bindings.TryGetValue(service, out var list))
                {
                    bindings[service] = list = new List<Binding>();
                }
                list.Add(binding);
            }
            return binding;
        }

        public void Load(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies.Where(a => !a.IsDynamic))
            {
                foreach (var type in assembly.GetExportedTypes().Where(t => typeof(NinjectModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                {
                    var module = (NinjectModule)Activator.CreateInstance(type);
                    module.Kernel = this;
                    module.Load();
                }
            }
        }

        public T Get<T>() => (T)Get(typeof(T));

        public object Get(Type service) => Resolve(new Request(service, null, null), false);

        public object TryGet(Type service) => Resolve(new Request(service, null, null), true);

        public IEnumerable<object> GetAll(Type service)
        {
            var request = new Request(service, null, null);
            // The instances are all built here before the method returns, while Ninject's GetAll
            // gives a lazy sequence that activates each binding only as it is enumerated.
            return Matching(request).Select(b => Activate(b, request)).ToList();
        }

        /// <summary>Resolves a service with constructor arguments given by parameter name (used by factories).</summary>
        internal object Get(Type service, IDictionary<string, object> arguments) => Resolve(new Request(service, null, null, arguments), false);

        public void Inject(object instance)
        {
            var context = new Context(this, new Request(instance.GetType(), null, null), instance.GetType());
            InjectProperties(instance, context);
        }

        private object Resolve(Request request, bool optional)
        {
            var binding = Select(request);
            if (binding == null)
            {
                if (optional)
                {
                    return null;
                }
                throw new ActivationException($"No matching binding is available for {request.Service}" + (request.Target == null ? "." : $" (target {request.Target.Name} of {request.Target.Member.DeclaringType})."));
            }
            return Activate(binding, request);
        }

        private List<Binding> Matching(Request request)
        {
            var service = request.Service;
            var candidates = new List<Binding>();
            lock (bindings)
            {
                if (bindings.TryGetValue(service, out var list))
                {
                    candidates.AddRange(list);
                }
                if (service.IsGenericType && !service.IsGenericTypeDefinition && bindings.TryGetValue(service.GetGenericTypeDefinition(), out var open))
                {
                    candidates.AddRange(open);
                }
            }
            candidates = candidates.Where(b => b.Condition == null || b.Condition(request)).ToList();
            // A binding whose condition holds wins over the unconditional ones.
            var conditional = candidates.Where(b => b.Condition != null).ToList();
            return conditional.Count > 0 ? conditional : candidates;
        }

        private Binding Select(Request request)
        {
            var candidates = Matching(request);
            if (candidates.Count > 1)
            {
                throw new ActivationException($"More than one matching binding is available for {request.Service}.");
            }
            if (candidates.Count == 1)
            {
                return candidates[0];
            }

            var service = request.Service;
            // Func<T> with no binding gives a function that resolves T at each call (Extensions.Factory).
            if (service.IsGenericType && service.GetGenericTypeDefinition() == typeof(Func<>))
            {
                return SelfBinding(new Binding(service) { Method = ctx => Extensions.Factory.FactoryExtensions.CreateFunc(service, this) });
            }

            // A concrete class with no binding is built as itself.
            if (!service.IsClass || service.IsAbstract || service.ContainsGenericParameters || service == typeof(string) || typeof(Delegate).IsAssignableFrom(service))
            {
                return null;
            }
            return SelfBinding(new Binding(service) { Implementation = service });
        }

        private Binding SelfBinding(Binding binding)
        {
            lock (selfBindings)
            {
                if (!selfBindings.TryGetValue(binding.Service, out var self))
                {
                    selfBindings[binding.Service] = self = binding;
                }
                return self;
            }
        }

        private object Activate(Binding binding, Request request)
        {
            if (request.Depth > 64)
            {
                // A cycle is caught here only once the request chain grows deeper than 64, after
                // that many nested builds, unlike Ninject, which throws as soon as a binding it is
                // already activating is requested again further down its own chain.
                throw new ActivationException($"Cyclical dependency while resolving {request.Service}.");
            }
            var context = new Context(this, request, null);
            var scope = binding.Scope?.Invoke(context);
            if (scope == null)
            {
                return Create(binding, context);
            }

            var cache = scopes.GetValue(scope, s => new Dictionary<Tuple<Binding, Type>, object>());
            var key = Tuple.Create(binding, request.Service);
            lock (cache)
            {
                if (!cache.TryGetValue(key, out var instance))
                {
                    cache[key] = instance = Create(binding, context);
                }
                return instance;
            }
        }

        private object Create(Binding binding, Context context)
        {
            if (binding.Method != null)
            {
                return binding.Method(context);
            }
            if (binding.ProviderType != null)
            {
                return ((IProvider)Get(binding.ProviderType)).Create(context);
            }

            var type = binding.Implementation;
            if (type.IsGenericTypeDefinition)
            {
                type = type.MakeGenericType(context.Request.Service.GetGenericArguments());
            }
            context.Implementation = type;

            var constructor = SelectConstructor(type, binding, context);
            var args = constructor.GetParameters().Select(p => ResolveParameter(p, binding, context)).ToArray();
            var instance = constructor.Invoke(args);
            InjectProperties(instance, context);
            return instance;
        }

        /// <summary>
        /// With no InjectAttribute setting this stub marks no constructor and injects no
        /// properties, unlike Ninject, whose settings default the inject attribute to its own
        /// InjectAttribute class, so that members marked with it are injected with no setting made.
        /// </summary>
        private Type InjectAttribute => Settings.Get<Type>("InjectAttribute", null);

        /// <summary>
        /// The constructor marked with the inject attribute; else the one with the most parameters that
        /// can all be given.
        /// </summary>
        private ConstructorInfo SelectConstructor(Type type, Binding binding, Context context)
        {
            var constructors = type.GetConstructors();
            var marked = InjectAttribute == null ? null : constructors.FirstOrDefault(c => c.IsDefined(InjectAttribute, true));
            var chosen = marked ?? constructors
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p, binding, context)));
            if (chosen == null)
            {
                var missing = constructors.SelectMany(c => c.GetParameters()).Where(p => !CanResolve(p, binding, context)).Select(p => $"{p.ParameterType.Name} {p.Name}").Distinct();
                throw new ActivationException($"No constructor of {type} can be given all its parameters (nothing bound for {string.Join(", ", missing)}).");
            }
            return chosen;
        }

        private bool CanResolve(ParameterInfo parameter, Binding binding, Context context)
        {
            if (binding.ConstructorArguments.ContainsKey(parameter.Name) || ((Request)context.Request).Arguments.ContainsKey(parameter.Name) || parameter.HasDefaultValue)
            {
                return true;
            }
            try
            {
                return Select(new Request(parameter.ParameterType, new Target(parameter), context)) != null;
            }
            catch (ActivationException)
            {
                return true;
            }
        }

        private object ResolveParameter(ParameterInfo parameter, Binding binding, Context context)
        {
            if (binding.ConstructorArguments.TryGetValue(parameter.Name, out var callback))
            {
                return callback(context);
            }
            if (((Request)context.Request).Arguments.TryGetValue(parameter.Name, out var value))
            {
                return value;
            }
            var request = new Request(parameter.ParameterType, new Target(parameter), context);
            if (parameter.HasDefaultValue && Select(request) == null)
            {
                return parameter.DefaultValue;
            }
            return Resolve(request, false);
        }

        private void InjectProperties(object instance, Context context)
        {
            var attribute = InjectAttribute;
            if (attribute == null)
            {
                return;
            }
            foreach (var property in instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.IsDefined(attribute, true)))
            {
                property.SetValue(instance, Resolve(new Request(property.PropertyType, new Target(property), context), false));
            }
        }

        /// <summary>Ends a scope: forgets its instances and disposes those that are disposable.</summary>
        internal void Clear(object scope)
        {
            if (!scopes.TryGetValue(scope, out var cache))
            {
                return;
            }
            scopes.Remove(scope);
            List<object> instances;
            lock (cache)
            {
                instances = cache.Values.ToList();
            }
            foreach (var disposable in instances.OfType<IDisposable>().Where(d => !ReferenceEquals(d, this)))
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Disposing ends only the scope whose object is the kernel itself, so instances cached for
        /// any other scope, such as a request, are neither dropped nor disposed, unlike Ninject,
        /// whose kernel clears its whole cache when disposed.
        /// </summary>
        public void Dispose() => Clear(this);
    }
}
