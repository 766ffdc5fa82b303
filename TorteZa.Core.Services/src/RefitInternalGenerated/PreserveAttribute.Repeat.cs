/*
 * Defines an attribute with no behavior of its own; its two public flags are set through named
 * arguments, for example [Preserve(AllMembers = true)].
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TorteZa.Core.Services.RefitInternalGenerated
{
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Field)]
    public class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Both flags default to false when the attribute is applied without naming them.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
