using TorteZa.Core.Models;

namespace TorteZa.Tests;

public class MovimientosRequestTests
{
    // The movements cache keys on the filter part of the request: asking for every movement type
    // (TODOS) is no filter, while asking for credits only (ABONO) is.
    [Fact]
    public void AllMovementTypesIsNoFilter()
    {
        var todos = new MovimientosRequest("ES1", tipo: TipoMovimiento.TODOS);
        var abonos = new MovimientosRequest("ES1", tipo: TipoMovimiento.ABONO);

        Assert.False(todos.TieneFiltros);
        Assert.Equal("ES1" + MovimientosRequest.CACHE_FILTRO_EMPTY_HASH, todos.CacheHash());
        Assert.True(abonos.TieneFiltros);
    }
}
