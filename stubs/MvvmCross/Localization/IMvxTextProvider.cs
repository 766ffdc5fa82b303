// Stand-in for MvvmCross's IMvxTextProvider: a text looked up by namespace, type (section) and name.
namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }
}
