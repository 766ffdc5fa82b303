namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A label and its text, one row of a policy's detail.
    /// </summary>
    public class BindableKeyValueString
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
