/*
 * Groups ProductoSimple items under a Nombre and an Orden; Productos stays null until assigned.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class CategoriaProductoSimple
{
	public int Orden { get; set; }

	public string Nombre { get; set; }

	public List<ProductoSimple> Productos { get; set; }

	public CategoriaProductoSimple()
	{
	}
}
