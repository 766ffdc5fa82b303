/*
 * Request data keyed by NIF and CodigoContrato; TipoContrato uses the TipoDeLogin type from the
 * BancaMovil contract namespace, written with global:: so it resolves from the root namespace.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Models;

public class ContratoRequest
{
    public string NIF { get; set; }

    public bool Elegido { get; set; }

    public string CodigoContrato { get; set; }

    public DateTime UltimoAcceso { get; set; }

    public global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin TipoContrato { get; set; }

    public ContratoRequest()
    {
    }
}
