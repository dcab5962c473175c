// Stand-in for Splat.Drawing: IBitmapLoader loads a bitmap from a stream, and IBitmap is the
// loaded bitmap.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Splat
{
    public interface IBitmapLoader
    {
        Task<IBitmap> Load(Stream sourceStream, float? desiredWidth, float? desiredHeight);
    }

    public interface IBitmap : IDisposable
    {
        float Width { get; }

        float Height { get; }
    }
}
