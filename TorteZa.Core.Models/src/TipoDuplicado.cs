namespace TorteZa.Core.Models
{
    /// <summary>
    /// Subfamily of a duplicate document in the correspondence.
    /// </summary>
    public enum TipoDuplicado
    {
    }
}
