namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class GetJustificantePeriodicaRequest
    {
	}
}
