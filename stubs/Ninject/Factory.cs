// Ninject stand-in (Extensions.Factory): ToFactory binds an interface to a proxy whose methods resolve their return type from the kernel.
using System.Linq;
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
