/*
 * Owns a Ninject kernel built from a module, rebuilds it on request, and disposes the kernel and
 * the stored module together.
 */
using System;

namespace Core.App.DependencyInjection.Controllers
{
    public class NinjectController : IDisposable
    {
        private readonly Ninject.Modules.NinjectModule Module;
        public Ninject.IKernel Kernel { get; private set; }

        public NinjectController(Ninject.Modules.NinjectModule module)
        {
            this.Module = module;
            // Kernel is still null here, so this first build disposes nothing.
            this.ResetModule();
        }

        public void ResetModule()
        {
            this.Kernel?.Dispose();
            this.Kernel = new Ninject.StandardKernel(Module);
        }
        /// <summary>
        /// The stored module is not replaced, so a later ResetModule rebuilds from the
        /// constructor's module.
        /// </summary>
        public void SetModule(Ninject.Modules.NinjectModule ninjectModule)
        {
            this.Kernel?.Dispose();
            this.Kernel = new Ninject.StandardKernel(ninjectModule);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // When called from the finalizer, nothing is released.
            if (disposing)
            {
                this.Kernel?.Dispose();
                this.Module?.Dispose();
            }
        }
        ~NinjectController()
        {
            this.Dispose(false);
        }
    }
}
