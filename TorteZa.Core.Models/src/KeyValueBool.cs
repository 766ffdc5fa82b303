/*
 * Pairs a string key with a boolean value, both set by the only constructor.
 */
namespace TorteZa.Core.Models
{
    public class KeyValueBool
    {
        public KeyValueBool(string key, bool value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key { get; set; }

        public bool Value { get; set; }
    }
}
