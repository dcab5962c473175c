// Stand-in replacement for ReactiveUI.Fody (ReactiveUI.Fody.Helpers.ReactiveAttribute).
// The weaver of stubs/ReactiveUI.Fody rewrites the setter of each auto-property marked with it.
using System;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>
    /// Marks an auto-property of a ReactiveObject whose setter is woven at build time so that it
    /// raises PropertyChanging/PropertyChanged when the new value differs from the stored one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }
}
