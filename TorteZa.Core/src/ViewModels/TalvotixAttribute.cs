using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Marks a view model with whether its screen is a secure one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TalvotixAttribute : Attribute
    {
        public bool IsSecure { get; set; }
    }
}
