/*
 * Terms text in Contenido together with its Version string.
 */
using System;

namespace TorteZa.Core.Models;

public class Terminos
{
	public string Contenido { get; set; }

	public string Version { get; set; }

	public Terminos()
	{
	}
}
