/*
 * A savings concept entry with an identifier, a full description and a short description.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class ConceptoAhorroDto
    {
		public string Id { get; set; }

		public string Descripcion { get; set; }

		public string DescripcionCorta { get; set; }

	}
}
