using System.IO;

namespace SelvoFen.App.Rise.Win.Properties
{
    /// <summary>
    /// Sounds the program plays (App.PlaySound): WAV files of Resources/Sounds embedded in the
    /// assembly. Each read gives a new stream from the start of its sound.
    /// </summary>
    internal class Resources
    {
        internal static UnmanagedMemoryStream error
        {
            get { return GetStream("error"); }
        }

        internal static UnmanagedMemoryStream question
        {
            get { return GetStream("question"); }
        }

        internal static UnmanagedMemoryStream recepok
        {
            get { return GetStream("recepok"); }
        }

        internal static UnmanagedMemoryStream recepterminee
        {
            get { return GetStream("recepterminee"); }
        }

        internal static UnmanagedMemoryStream scancomplet
        {
            get { return GetStream("scancomplet"); }
        }

        internal static UnmanagedMemoryStream fantome
        {
            get { return GetStream("fantome"); }
        }

        /// <summary>
        /// The sounds are embedded under "SelvoFen.App.Rise.Win.Properties.Resources.{name}.wav"
        /// (LogicalName in the project file).
        /// </summary>
        private static UnmanagedMemoryStream GetStream(string name)
        {
            return (UnmanagedMemoryStream)typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).FullName + "." + name + ".wav");
        }
    }
}
