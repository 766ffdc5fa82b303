/*
 * One tutorial step with id, order, title, description, banners for each device type and raw image
 * bytes.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class Tutorial
    {
        public Tutorial()
        {
        }

        public Tutorial(string id, int orden, string titulo, string descripcion, List<Banner> banners, byte[] image)
        {
            Id = id;
            Orden = orden;
            Titulo = titulo;
            Descripcion = descripcion;
            // The List argument is exposed as IEnumerable, so Banners offers only sequence access;
            // the list and the byte array are both kept by reference.
            Banners = banners;
            Image = image;
        }

        public string Id { get; set; }
        public int Orden { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public IEnumerable<Banner> Banners { get; set; }
        public byte[] Image { get; set; }
    }
}
