/*
 * Pairs a string key with a string value, filled through its properties.
 */
namespace TorteZa.Core.Models
{
    public class KeyValueString
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
