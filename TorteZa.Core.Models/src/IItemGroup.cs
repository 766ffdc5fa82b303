namespace TorteZa.Core.Models
{
    /// <summary>
    /// A group of a grouped list, seen without its item type.
    /// </summary>
    public interface IItemGroup
    {
        int ItemsCount { get; }
    }
}
