/*
 * Extends BackendResult with account state such as IntentosFallidos, FechaUltimoAcceso and several
 * permission and acceptance flags. The bools default to false and FechaUltimoAcceso defaults to
 * DateTime.MinValue until it is set.
 */
using System;

namespace TorteZa.Core.Models;

public class ContratoResult : BackendResult
{
    public int IntentosFallidos { get; set; }

    public DateTime FechaUltimoAcceso { get; set; }

    public string Nombre { get; set; }

    public string NIF { get; set; }

    public TipoUsuario TipoContrato { get; set; }

    public string CodigoUsuario { get; set; }

    public bool TarjetaCoordenadas { get; set; }

    public bool TarjetaActiva { get; set; }

    public bool CondicionesAceptadas { get; set; }

    public bool LOPDEmail { get; set; }

    public bool SoloConsulta { get; set; }

    public ContratoResult()
    {
    }
}
