// Stand-in for Splat.Drawing: BitmapLoader.Current is the IBitmapLoader registered in Splat's
// locator (RegisterPlatformBitmapLoader registers the WPF one); with none registered it throws.
using System;

namespace Splat
{
    public static class BitmapLoader
    {
        public static IBitmapLoader Current
        {
            get
            {
                var loader = Locator.Current.GetService<IBitmapLoader>();
                if (loader == null)
                    throw new InvalidOperationException("No IBitmapLoader is registered: call RegisterPlatformBitmapLoader first.");
                return loader;
            }
        }
    }
}
