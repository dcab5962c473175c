// Stand-in replacement for ReactiveUI.Fody (ReactiveUI.Fody.Helpers.ObservableAsPropertyAttribute).
// The weaver of stubs/ReactiveUI.Fody makes the getter read the helper that ToPropertyEx fills.
using System;

namespace ReactiveUI.Fody.Helpers
{
    /// <summary>
    /// Marks a read-only property (or its getter) of a ReactiveObject whose value comes from an
    /// observable through <see cref="ObservableAsPropertyExtensions.ToPropertyEx"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class ObservableAsPropertyAttribute : Attribute
    {
    }
}
