/*
 * Filter fields for transfer queries: date and amount bounds, checkbox types and concept.
 */
namespace TorteZa.Core.ViewModels
{

	public enum ConsultaTransferenciasFiltroTipo
	{
		FechaDesde,
		FechaHasta,
		ImporteDesde,
		ImporteHasta,

		// Checkboxes
		Traspasos,
		Transferencias,
		TransferenciasInmediatas,

		ConceptoTransferencia
	}
}
