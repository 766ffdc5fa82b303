using System.ComponentModel;
using System.Reflection;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class FirmaService
    {
        /// <summary>
        /// The text of the value's Description attribute, or its name when it has none.
        /// </summary>
        private static string GetDescription<T>(T value) where T : Enum
        {
            var campo = typeof(T).GetField(value.ToString());
            return campo?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
