// Ninject stand-in: a module is a class whose Load registers bindings in the kernel that loads it.
namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        public IKernel Kernel { get; internal set; }

        public virtual void Load()
        {
        }

        protected IBindingToSyntax<T> Bind<T>() => Kernel.Bind<T>();
    }
}
