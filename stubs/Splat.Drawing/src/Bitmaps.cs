// Stand-in for Splat.Drawing (Splat's cross-platform bitmaps): only the members SelvoFen calls.
// The loader keeps the image's bytes as they were read; it decodes nothing.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Splat
{
    /// <summary>
    /// An image loaded by the bitmap loader.
    /// </summary>
    public interface IBitmap : IDisposable
    {
    }

    /// <summary>
    /// Loads images from streams.
    /// </summary>
    public interface IBitmapLoader
    {
        Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight);
    }

    /// <summary>
    /// The loader registered in Splat's locator (RegisterPlatformBitmapLoader registers one).
    /// </summary>
    public static class BitmapLoader
    {
        public static IBitmapLoader Current
        {
            get
            {
                var loader = Locator.Current.GetService<IBitmapLoader>();
                if (loader is null)
                    throw new InvalidOperationException("No IBitmapLoader is registered: call RegisterPlatformBitmapLoader first.");
                return loader;
            }
        }
    }

    public static class ServiceLocationDrawingInitialization
    {
        public static void RegisterPlatformBitmapLoader(this IMutableDependencyResolver resolver)
        {
            resolver.RegisterLazySingleton<IBitmapLoader>(() => new BytesBitmapLoader());
        }
    }

    /// <summary>
    /// Reads the whole stream and keeps its bytes.
    /// </summary>
    internal sealed class BytesBitmapLoader : IBitmapLoader
    {
        public async Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight)
        {
            using (var copy = new MemoryStream())
            {
                await sourceStream.CopyToAsync(copy);
                return new BytesBitmap(copy.ToArray());
            }
        }
    }

    internal sealed class BytesBitmap : IBitmap
    {
        private byte[] bytes;

        public BytesBitmap(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public void Dispose()
        {
            bytes = null;
        }
    }
}
