using System;
using global::Refit;
using global::System.Net.Http;
using global::System.Net.Http.Headers;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::System.Text.Json;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using global::TorteZa.Core.Models;
using global::TorteZa.Core.Services;

#pragma warning disable
namespace TorteZa.Core.Services.RefitInternalGenerated
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Struct |
        global::System.AttributeTargets.Enum |
        global::System.AttributeTargets.Constructor |
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Delegate)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    sealed partial class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Both flags default to false and can be set by name where the attribute is applied, as in
        /// [Preserve(AllMembers = true)].
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
#pragma warning restore
