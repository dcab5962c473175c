// Stand-in for Splat.Drawing: registers the WPF bitmap loader as Splat's IBitmapLoader, unless
// one is registered already.
using System;

namespace Splat
{
    public static class ServiceLocationDrawingInitialization
    {
        public static void RegisterPlatformBitmapLoader(this IMutableDependencyResolver resolver)
        {
            if (resolver == null)
                throw new ArgumentNullException(nameof(resolver));
            if (!resolver.HasRegistration(typeof(IBitmapLoader)))
                resolver.RegisterLazySingleton(() => new PlatformBitmapLoader(), typeof(IBitmapLoader));
        }
    }
}
