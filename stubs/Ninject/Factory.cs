// Ninject stand-in (Extensions.Factory): ToFactory binds an interface to a proxy whose methods resolve their return type from the kernel; an unbound Func<T> resolves T.
using System;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;

namespace Ninject.Extensions.Factory
{
    public static class FactoryExtensions
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        public static IBindingWhenInNamedWithOrOnSyntax<TInterface> ToFactory<TInterface>(this IBindingToSyntax<TInterface> syntax) where TInterface : class
        {
            return syntax.ToMethod(ctx => Generator.CreateInterfaceProxyWithoutTarget<TInterface>(new FactoryInterceptor((StandardKernel)ctx.Kernel)));
        }

        /// <summary>A Func&lt;T&gt; that resolves T from the kernel each time it is called.</summary>
        internal static object CreateFunc(Type funcType, IKernel kernel)
        {
            return typeof(FactoryExtensions).GetMethod(nameof(MakeFunc), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(funcType.GetGenericArguments()).Invoke(null, new object[] { kernel });
        }

        private static Func<T> MakeFunc<T>(IKernel kernel) => () => kernel.Get<T>();
    }

    /// <summary>
    /// Each call gets a new instance of the method's return type (for Create&lt;T&gt;(), of T); the call's
    /// arguments are handed to the constructor parameters of the same names.
    /// </summary>
    internal class FactoryInterceptor : IInterceptor
    {
        private readonly StandardKernel kernel;

        public FactoryInterceptor(StandardKernel kernel)
        {
            this.kernel = kernel;
        }

        public void Intercept(IInvocation invocation)
        {
            var method = invocation.GetConcreteMethod();
            var parameters = method.GetParameters();
            var arguments = Enumerable.Range(0, parameters.Length).ToDictionary(i => parameters[i].Name, i => invocation.Arguments[i]);
            invocation.ReturnValue = kernel.Get(method.ReturnType, arguments);
        }
    }
}
