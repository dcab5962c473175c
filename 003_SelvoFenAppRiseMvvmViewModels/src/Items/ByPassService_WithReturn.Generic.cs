using SelvoFen.Strings.Enums;
using System;
using System.Threading;

namespace SelvoFen.App.Services
{
    /// <summary>
    /// Typed reading of the entries of ByPassService_WithReturn: when an entry registered under
    /// the key gives a T, the function reads what it needs from it (args.Item); otherwise the
    /// caller gets default(TResult).
    /// </summary>
    public class ByPassService_WithReturn<T> where T : class
    {
        private static Lazy<ByPassService_WithReturn<T>> Instance { get; } = new Lazy<ByPassService_WithReturn<T>>(() => new ByPassService_WithReturn<T>(), LazyThreadSafetyMode.ExecutionAndPublication);
        public static ByPassService_WithReturn<T> Current => Instance.Value;

        public TResult Exist<TResult>(ByPassService_WithReturn_Keys key, Func<ByPassService_WithReturn_Args<T>, TResult> func)
        {
            var item = ByPassService_WithReturn.Current.Get<T>(key);
            if (item == null)
                return default;
            return func(new ByPassService_WithReturn_Args<T>(item));
        }
    }

    /// <summary>
    /// What ByPassService_WithReturn&lt;T&gt;.Exist hands to the reading function.
    /// </summary>
    public class ByPassService_WithReturn_Args<T>
    {
        public T Item { get; private set; }

        public ByPassService_WithReturn_Args(T item)
        {
            Item = item;
        }
    }
}
