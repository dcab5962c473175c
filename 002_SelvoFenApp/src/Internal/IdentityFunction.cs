using System;
namespace SelvoFen.App.Internal
{
    /// <summary>
    /// Fonction Id : Param lui même
    /// </summary>
    /// <typeparam name="TSource"></typeparam>
    internal class IdentityFunction<TSource>
    {
        /// <summary>
        /// Each read of Instance returns a new delegate instance.
        /// </summary>
        public static Func<TSource, TSource> Instance { get { return x => x; } }
    }
}
