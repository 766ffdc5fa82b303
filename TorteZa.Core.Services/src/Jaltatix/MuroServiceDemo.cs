/*
 * Imitates the wall (muro) service in memory for demo mode. Static lists of managers,
 * appointments, conversations, documents and free slots are filled once when the type initializes.
 * Each interface method then reads or changes those lists instead of calling a backend. Because
 * the lists are static, every instance and every caller share the same data for the life of the
 * process. The constructor builds conversation headers from the seeded conversations. After that,
 * creating a conversation adds to both the header and conversation lists, while other calls touch
 * only one of them. Most methods await PreExecute before building their response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Clase que sirve datos al componente principal en modo demo
    /// </summary>
    public class MuroServiceDemo : BaseServiceDemo, IMuroService
    {
        #region Listas para inventar
        /// <summary>
        /// Version-one managers. The first entry owns every seeded appointment and conversation
        /// below and gives the NombreGestor of every header built by RellenaCabeceras, and
        /// CrearCita looks managers up here by exact Nombre. Static field initializers run in
        /// textual order, so this list must stay declared above listaCitas and listaConversaciones,
        /// which index into it. Moved below them, it would still be null while they initialize and
        /// the type initializer would fail.
        /// </summary>
        static List<Gestor> listaGestores = new List<Gestor>()
        {
            new Gestor()
            {
                // Nif, Email, Nombre and Telefono are copied into the seeded appointments and
                // conversations when the type initializes, so changing a manager at runtime does
                // not update those copies.
                Email="gestordemoa@demo.com",
                Nif="12345678Z",
                Nombre="Gestor Demo A",
                Remoto=false,
                Telefono="333333333",
                Rol="Gestor Principal",
            },
            new Gestor()
            {
                Email="gestordemob@demo.com",
                Nif="23456789D",
                Nombre="Gestor Demo B",
                Remoto=false,
                Telefono="222222222",
                Rol="Gestor"
            },
            new Gestor()
            {
                Email="gestordemoc@demo.com",
                Nif="11111111H",
                Nombre="Gestor Demo C",
                Remoto=false,
                Telefono="444444444",
                Rol="Gestor Secundario"
            }
        };

        /// <summary>
        /// Version-two managers returned by ObtenerGestoresV2 together with listGestoresPreviosV2.
        /// listaConversacionesV2 reads listaGestoresV2[0].Nif during its own initialization, so
        /// this list must stay declared above it.
        /// </summary>
        static List<Gestorv2> listaGestoresV2 = new List<Gestorv2>()
        {
            new Gestorv2()
            {
                // EstadoGestor holds the integer value of the availability enum, so this manager
                // is reported as not available while the others are available. Remoto is a string
                // here, unlike the bool of the version-one type. Foto is decoded from the embedded
                // Base64 text once at type initialization, and malformed text would throw
                // FormatException there, making the whole class unusable.
                Email="gestordemoa@demo.com",
                Nif="11111111H",
                Nombre="Gestor Demo A",
                Remoto="F",
                Telefono="111111111",
                EstadoGestor= (int)global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.TipoDisponibilidadEnum.No_disponible,
                FijoOficina="96666666",
                Foto = Convert.FromBase64String("/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAMCAgMCAgMDAwMEAwMEBQgFBQQEBQoHBwYIDAoMDAsKCwsNDhIQDQ4RDgsLEBYQERMUFRUVDA8XGBYUGBIUFRT/2wBDAQMEBAUEBQkFBQkUDQsNFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBT/wAARCABAAEADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDkfgR8AvEvxO16XUolj0fw7a70l1jU12Rbm/gT/nq3+7X0dZ/Dr4XeANLl/tOL/hMNQlf793L9lRf7/leU/wD4+9cF+1L4w8WXN4mm+GvK0Hw1p1r9isdJsZdjv/3x8qr/AL9fH/gbxPrj+PreC5vPtMTS+VK6SskW/wD23/8Ai68qNOJ6UpH3JJ42+Deg2d1bav4A1KzDsu29sbx7r73yps/8drI8c/CObRLjT9Q0d11Lw1qjf6Dewqj7P+mT/wB1kryL4qfFHRfA3laY1nHMif6RPb3cqOk+359iOuz5d/zv8n8CfPXrH7GHxLvL/S9Q1PxDPFc6Y7bLO0lZES6+f/vn5Pup/eoqUI8pFOXvHtd/o9j8JfhlD5Xl/bXi3s7xJ9+vny526lpd7qe5UuPNd2i2o/3k/wDQa+kPH3xa8DaiiWviHw7ayKjb1im3fcX77q6NXOaP4G+GHiR03f2lo9xefdht7xXRFb/eSvNqYaX2TrqT5z5kezZ/l2r/AN809PA2uXjbotIuXT5dzpa/d3fcr2r4nQ+AfgV4cu/Eun6r/wAJDd2+37LDfW3+jr/t/L96oNE/aQ8SpollLK2ra3FKm5XtImtYlT+P/eb767Nm1dn362pYaU/iOSR5P8bNS1e80jUG8j7H9qXeyRfO/wDwN/uxLXknwQ8DS2enS6vc6RPNE25IHSXykdl/j/vMv+3X1nregy/FfwHd6nBY6TeRWU+xptMb/RLp/wC+6fw7HrhPD3gbxZo/h+4tr5dlxcSu8TzNs3f3P93/AHK74yjAiUZfZPlDwp8KdZ+N37RF9oN673Gi2G291HdH8jbW2Kn/AH0+yv1E0H4J6Z4A8LvpErR+b5CIsSMqJuXZ8+z7u6vLfgb4Y0/4G6Re6v4htLKHxBq915tr529Ed/uRI7/P/tNvevULb7T4ht9Q1rU76PSrFF3q93OiRW8rf33b/gFbc3OEY8h0D+EtKvNJt2/s9U83cjb1/wBUteP+M/B9n9luJVuWRLWJnZETY6t9xPu/98fxfcra1XVdTtk/e3zX9uv+kQTQ/wDLx/ubflrktV+JGn69pt3pi3zJqCfeiRX/ANvf/n/fWszbmPh/9oTxhq9zBfaLPO1no90yvFd/f82WJ/ub/wDdq94X+PfjO/8Ah9FY6DAusXErKksVu3lI8Wz5/k/vV1v7VXgfUdZs0sbN7bynT5flVkiZdjfL/wB9/wDAa6D9mnwfF4b8ORRarpVtc/aP9fsXzZnX++ifeX/gFbxj7px1Je8Y3/BOP9p+0+H2oS6Bq+59PvmZbmBP9UVx99lr761T4X6P8Q7201Twf4gTUdHgl3y6RJLyrfe/delfmV4d/Z9j+H/i+8ltppPs9zJus5m/hi/55f79fV3wT8N+KtEl/tDTLmX7Jbt5t1b7vn/368+o6VVaHdRU6UuU6n9pu98MeL9W0DRdS0q/1KXw/qFvfxWlkzL5rbUX97/eX/Z/2a4743/Evw8/jd7bWoI9Yis2fyNPu2T7PFL/ABv5X3Wbf/f+7Xca94k/sH4kWXjq8s1vJbXTpbqC0vv3SSy7Pkd/+BIlfk98RNe8W3nji+1jWrp59R1SeW982FtySbnbft/4FXbSjGRz1ZSR9s2fja+8KxXdjp88dtol/KstrY/8+DN8r7P9l/8A4uqWla34htviNpWkaHZ/b9Hv133niGKKJ/KX59+/5P8AgP8ADXKfsteEovGfw08Qah4zvJIbLz1t97t+9+X508r/AL7qx4JS58N+I7rSLG8gh0+Jt8Vwiunnp/B/wLf96rkYxkeza9pX9saTewTxQfa7f72xvu3C7E3/AO667KqfBnwfLpVvLcy3Mjy2t0l1LbvL/wAu/wDfT/x+tC21Xf8AaF3K8UTfLsi2b/8AP/sleOaP8YF0r4pahrFnfSvoSxf2b9nRf9bEv3H+b5fvb/8AeqP8IR/vnUfGP4kaZ4A07TVlgW5lup1lZP8AnhEv33r274G/Eizh/s+8trn7TZS7N2xvkfdXyT8Rf7M8VeGdT8S3P2uzS4/dQWm1n2bflT738NT/AAo0PxP8MPAXh/UZjO1pe7rh4XX/AI9Vb/VL/wB815EeXk5T2KkZQlGqfph8Tfh9p/xE8B3V7pqQLdxfvbaJ/wDlqrfK6P8A79fn38b/AAT4V8T69/auq6N/YniCziSK/R4tjuy/L5vy/wB+vqDw38dV8K/C271CdfOeKBfIS4bYjS7Pk3/7NfA/xs/aH8X+N9ZvrbU7uytvNZlimSxSLd/f2104aM+XlOXESjzcwyz1Wzm8S6LPovmaPonh9W+yp9z7UzfffZ/8XW9Z+JLnUtW89pWhiln+SW3/ALv9yvAX0rxU90n+mSPsb76baemj6m8rpeanc7G+T52/gru9lM4eY9r8f/HWKzt7jSNFn86+dfsrXELfJB/C/wDvNXn+iI1/Aiy3Wx0iX9y7fJ/wBP8AgFYk2m21hEkUSy20u7fsf5Hb/wCyqwl5BsTbFLvVd/yVfLyEH//Z"),
                IsBancaPrivada = false,
                MensajeNoDisponible = "Mensaje no disponible DEMO",
                Movil="777777777",
                NiciTitular = "99999999",
                NifGestorSustituye="41234334L",
                Puesto="ROL DEMO",
                SustitutoTemporal=true
            },
            new Gestorv2()
            {
                Email="gestordemob@demo.com",
                Nif="423344455M",
                Nombre="Gestor Demo B",
                Remoto="F",
                Telefono="2222222222",
                EstadoGestor= (int)global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.TipoDisponibilidadEnum.Disponible,
                FijoOficina="96666666",
                Foto = Convert.FromBase64String("/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAMCAgMCAgMDAwMEAwMEBQgFBQQEBQoHBwYIDAoMDAsKCwsNDhIQDQ4RDgsLEBYQERMUFRUVDA8XGBYUGBIUFRT/2wBDAQMEBAUEBQkFBQkUDQsNFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBT/wAARCABAAEADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDkfgR8AvEvxO16XUolj0fw7a70l1jU12Rbm/gT/nq3+7X0dZ/Dr4XeANLl/tOL/hMNQlf793L9lRf7/leU/wD4+9cF+1L4w8WXN4mm+GvK0Hw1p1r9isdJsZdjv/3x8qr/AL9fH/gbxPrj+PreC5vPtMTS+VK6SskW/wD23/8Ai68qNOJ6UpH3JJ42+Deg2d1bav4A1KzDsu29sbx7r73yps/8drI8c/CObRLjT9Q0d11Lw1qjf6Dewqj7P+mT/wB1kryL4qfFHRfA3laY1nHMif6RPb3cqOk+359iOuz5d/zv8n8CfPXrH7GHxLvL/S9Q1PxDPFc6Y7bLO0lZES6+f/vn5Pup/eoqUI8pFOXvHtd/o9j8JfhlD5Xl/bXi3s7xJ9+vny526lpd7qe5UuPNd2i2o/3k/wDQa+kPH3xa8DaiiWviHw7ayKjb1im3fcX77q6NXOaP4G+GHiR03f2lo9xefdht7xXRFb/eSvNqYaX2TrqT5z5kezZ/l2r/AN809PA2uXjbotIuXT5dzpa/d3fcr2r4nQ+AfgV4cu/Eun6r/wAJDd2+37LDfW3+jr/t/L96oNE/aQ8SpollLK2ra3FKm5XtImtYlT+P/eb767Nm1dn362pYaU/iOSR5P8bNS1e80jUG8j7H9qXeyRfO/wDwN/uxLXknwQ8DS2enS6vc6RPNE25IHSXykdl/j/vMv+3X1nregy/FfwHd6nBY6TeRWU+xptMb/RLp/wC+6fw7HrhPD3gbxZo/h+4tr5dlxcSu8TzNs3f3P93/AHK74yjAiUZfZPlDwp8KdZ+N37RF9oN673Gi2G291HdH8jbW2Kn/AH0+yv1E0H4J6Z4A8LvpErR+b5CIsSMqJuXZ8+z7u6vLfgb4Y0/4G6Re6v4htLKHxBq915tr529Ed/uRI7/P/tNvevULb7T4ht9Q1rU76PSrFF3q93OiRW8rf33b/gFbc3OEY8h0D+EtKvNJt2/s9U83cjb1/wBUteP+M/B9n9luJVuWRLWJnZETY6t9xPu/98fxfcra1XVdTtk/e3zX9uv+kQTQ/wDLx/ubflrktV+JGn69pt3pi3zJqCfeiRX/ANvf/n/fWszbmPh/9oTxhq9zBfaLPO1no90yvFd/f82WJ/ub/wDdq94X+PfjO/8Ah9FY6DAusXErKksVu3lI8Wz5/k/vV1v7VXgfUdZs0sbN7bynT5flVkiZdjfL/wB9/wDAa6D9mnwfF4b8ORRarpVtc/aP9fsXzZnX++ifeX/gFbxj7px1Je8Y3/BOP9p+0+H2oS6Bq+59PvmZbmBP9UVx99lr761T4X6P8Q7201Twf4gTUdHgl3y6RJLyrfe/delfmV4d/Z9j+H/i+8ltppPs9zJus5m/hi/55f79fV3wT8N+KtEl/tDTLmX7Jbt5t1b7vn/368+o6VVaHdRU6UuU6n9pu98MeL9W0DRdS0q/1KXw/qFvfxWlkzL5rbUX97/eX/Z/2a4743/Evw8/jd7bWoI9Yis2fyNPu2T7PFL/ABv5X3Wbf/f+7Xca94k/sH4kWXjq8s1vJbXTpbqC0vv3SSy7Pkd/+BIlfk98RNe8W3nji+1jWrp59R1SeW982FtySbnbft/4FXbSjGRz1ZSR9s2fja+8KxXdjp88dtol/KstrY/8+DN8r7P9l/8A4uqWla34htviNpWkaHZ/b9Hv133niGKKJ/KX59+/5P8AgP8ADXKfsteEovGfw08Qah4zvJIbLz1t97t+9+X508r/AL7qx4JS58N+I7rSLG8gh0+Jt8Vwiunnp/B/wLf96rkYxkeza9pX9saTewTxQfa7f72xvu3C7E3/AO667KqfBnwfLpVvLcy3Mjy2t0l1LbvL/wAu/wDfT/x+tC21Xf8AaF3K8UTfLsi2b/8AP/sleOaP8YF0r4pahrFnfSvoSxf2b9nRf9bEv3H+b5fvb/8AeqP8IR/vnUfGP4kaZ4A07TVlgW5lup1lZP8AnhEv33r274G/Eizh/s+8trn7TZS7N2xvkfdXyT8Rf7M8VeGdT8S3P2uzS4/dQWm1n2bflT738NT/AAo0PxP8MPAXh/UZjO1pe7rh4XX/AI9Vb/VL/wB815EeXk5T2KkZQlGqfph8Tfh9p/xE8B3V7pqQLdxfvbaJ/wDlqrfK6P8A79fn38b/AAT4V8T69/auq6N/YniCziSK/R4tjuy/L5vy/wB+vqDw38dV8K/C271CdfOeKBfIS4bYjS7Pk3/7NfA/xs/aH8X+N9ZvrbU7uytvNZlimSxSLd/f2104aM+XlOXESjzcwyz1Wzm8S6LPovmaPonh9W+yp9z7UzfffZ/8XW9Z+JLnUtW89pWhiln+SW3/ALv9yvAX0rxU90n+mSPsb76baemj6m8rpeanc7G+T52/gru9lM4eY9r8f/HWKzt7jSNFn86+dfsrXELfJB/C/wDvNXn+iI1/Aiy3Wx0iX9y7fJ/wBP8AgFYk2m21hEkUSy20u7fsf5Hb/wCyqwl5BsTbFLvVd/yVfLyEH//Z"),
                IsBancaPrivada = false,
                MensajeNoDisponible = "Mensaje no disponible DEMO",
                Movil="888888888",
                NiciTitular = "111111",
                NifGestorSustituye="41234334L",
                Puesto="ROL DEMO",
                EsTecnico=true,
                SustitutoTemporal=true
            },
            new Gestorv2()
            {
                Email="gestordemoC@demo.com",
                Nif="423344455C",
                Nombre="Gestor Demo C",
                Remoto="F",
                Telefono="333333333",
                EstadoGestor= (int)global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.TipoDisponibilidadEnum.Disponible,
                FijoOficina="96666666",
                Foto = Convert.FromBase64String("/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAMCAgMCAgMDAwMEAwMEBQgFBQQEBQoHBwYIDAoMDAsKCwsNDhIQDQ4RDgsLEBYQERMUFRUVDA8XGBYUGBIUFRT/2wBDAQMEBAUEBQkFBQkUDQsNFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBT/wAARCABAAEADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDkfgR8AvEvxO16XUolj0fw7a70l1jU12Rbm/gT/nq3+7X0dZ/Dr4XeANLl/tOL/hMNQlf793L9lRf7/leU/wD4+9cF+1L4w8WXN4mm+GvK0Hw1p1r9isdJsZdjv/3x8qr/AL9fH/gbxPrj+PreC5vPtMTS+VK6SskW/wD23/8Ai68qNOJ6UpH3JJ42+Deg2d1bav4A1KzDsu29sbx7r73yps/8drI8c/CObRLjT9Q0d11Lw1qjf6Dewqj7P+mT/wB1kryL4qfFHRfA3laY1nHMif6RPb3cqOk+359iOuz5d/zv8n8CfPXrH7GHxLvL/S9Q1PxDPFc6Y7bLO0lZES6+f/vn5Pup/eoqUI8pFOXvHtd/o9j8JfhlD5Xl/bXi3s7xJ9+vny526lpd7qe5UuPNd2i2o/3k/wDQa+kPH3xa8DaiiWviHw7ayKjb1im3fcX77q6NXOaP4G+GHiR03f2lo9xefdht7xXRFb/eSvNqYaX2TrqT5z5kezZ/l2r/AN809PA2uXjbotIuXT5dzpa/d3fcr2r4nQ+AfgV4cu/Eun6r/wAJDd2+37LDfW3+jr/t/L96oNE/aQ8SpollLK2ra3FKm5XtImtYlT+P/eb767Nm1dn362pYaU/iOSR5P8bNS1e80jUG8j7H9qXeyRfO/wDwN/uxLXknwQ8DS2enS6vc6RPNE25IHSXykdl/j/vMv+3X1nregy/FfwHd6nBY6TeRWU+xptMb/RLp/wC+6fw7HrhPD3gbxZo/h+4tr5dlxcSu8TzNs3f3P93/AHK74yjAiUZfZPlDwp8KdZ+N37RF9oN673Gi2G291HdH8jbW2Kn/AH0+yv1E0H4J6Z4A8LvpErR+b5CIsSMqJuXZ8+z7u6vLfgb4Y0/4G6Re6v4htLKHxBq915tr529Ed/uRI7/P/tNvevULb7T4ht9Q1rU76PSrFF3q93OiRW8rf33b/gFbc3OEY8h0D+EtKvNJt2/s9U83cjb1/wBUteP+M/B9n9luJVuWRLWJnZETY6t9xPu/98fxfcra1XVdTtk/e3zX9uv+kQTQ/wDLx/ubflrktV+JGn69pt3pi3zJqCfeiRX/ANvf/n/fWszbmPh/9oTxhq9zBfaLPO1no90yvFd/f82WJ/ub/wDdq94X+PfjO/8Ah9FY6DAusXErKksVu3lI8Wz5/k/vV1v7VXgfUdZs0sbN7bynT5flVkiZdjfL/wB9/wDAa6D9mnwfF4b8ORRarpVtc/aP9fsXzZnX++ifeX/gFbxj7px1Je8Y3/BOP9p+0+H2oS6Bq+59PvmZbmBP9UVx99lr761T4X6P8Q7201Twf4gTUdHgl3y6RJLyrfe/delfmV4d/Z9j+H/i+8ltppPs9zJus5m/hi/55f79fV3wT8N+KtEl/tDTLmX7Jbt5t1b7vn/368+o6VVaHdRU6UuU6n9pu98MeL9W0DRdS0q/1KXw/qFvfxWlkzL5rbUX97/eX/Z/2a4743/Evw8/jd7bWoI9Yis2fyNPu2T7PFL/ABv5X3Wbf/f+7Xca94k/sH4kWXjq8s1vJbXTpbqC0vv3SSy7Pkd/+BIlfk98RNe8W3nji+1jWrp59R1SeW982FtySbnbft/4FXbSjGRz1ZSR9s2fja+8KxXdjp88dtol/KstrY/8+DN8r7P9l/8A4uqWla34htviNpWkaHZ/b9Hv133niGKKJ/KX59+/5P8AgP8ADXKfsteEovGfw08Qah4zvJIbLz1t97t+9+X508r/AL7qx4JS58N+I7rSLG8gh0+Jt8Vwiunnp/B/wLf96rkYxkeza9pX9saTewTxQfa7f72xvu3C7E3/AO667KqfBnwfLpVvLcy3Mjy2t0l1LbvL/wAu/wDfT/x+tC21Xf8AaF3K8UTfLsi2b/8AP/sleOaP8YF0r4pahrFnfSvoSxf2b9nRf9bEv3H+b5fvb/8AeqP8IR/vnUfGP4kaZ4A07TVlgW5lup1lZP8AnhEv33r274G/Eizh/s+8trn7TZS7N2xvkfdXyT8Rf7M8VeGdT8S3P2uzS4/dQWm1n2bflT738NT/AAo0PxP8MPAXh/UZjO1pe7rh4XX/AI9Vb/VL/wB815EeXk5T2KkZQlGqfph8Tfh9p/xE8B3V7pqQLdxfvbaJ/wDlqrfK6P8A79fn38b/AAT4V8T69/auq6N/YniCziSK/R4tjuy/L5vy/wB+vqDw38dV8K/C271CdfOeKBfIS4bYjS7Pk3/7NfA/xs/aH8X+N9ZvrbU7uytvNZlimSxSLd/f2104aM+XlOXESjzcwyz1Wzm8S6LPovmaPonh9W+yp9z7UzfffZ/8XW9Z+JLnUtW89pWhiln+SW3/ALv9yvAX0rxU90n+mSPsb76baemj6m8rpeanc7G+T52/gru9lM4eY9r8f/HWKzt7jSNFn86+dfsrXELfJB/C/wDvNXn+iI1/Aiy3Wx0iX9y7fJ/wBP8AgFYk2m21hEkUSy20u7fsf5Hb/wCyqwl5BsTbFLvVd/yVfLyEH//Z"),
                IsBancaPrivada = false,
                MensajeNoDisponible = "Mensaje no disponible DEMO",
                Movil="888888888",
                NiciTitular = "111111",
                NifGestorSustituye="41234334L",
                Puesto="ROL DEMO",
                EsTecnico=true,
                SustitutoTemporal=true
            },
            new Gestorv2()
            {
                Email="gestordemoD@demo.com",
                Nif="423344455D",
                Nombre="Gestor Demo D",
                Remoto="F",
                Telefono="333444555",
                EstadoGestor= (int)global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.TipoDisponibilidadEnum.Disponible,
                FijoOficina="96666666",
                Foto = Convert.FromBase64String("/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAMCAgMCAgMDAwMEAwMEBQgFBQQEBQoHBwYIDAoMDAsKCwsNDhIQDQ4RDgsLEBYQERMUFRUVDA8XGBYUGBIUFRT/2wBDAQMEBAUEBQkFBQkUDQsNFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBT/wAARCABAAEADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDkfgR8AvEvxO16XUolj0fw7a70l1jU12Rbm/gT/nq3+7X0dZ/Dr4XeANLl/tOL/hMNQlf793L9lRf7/leU/wD4+9cF+1L4w8WXN4mm+GvK0Hw1p1r9isdJsZdjv/3x8qr/AL9fH/gbxPrj+PreC5vPtMTS+VK6SskW/wD23/8Ai68qNOJ6UpH3JJ42+Deg2d1bav4A1KzDsu29sbx7r73yps/8drI8c/CObRLjT9Q0d11Lw1qjf6Dewqj7P+mT/wB1kryL4qfFHRfA3laY1nHMif6RPb3cqOk+359iOuz5d/zv8n8CfPXrH7GHxLvL/S9Q1PxDPFc6Y7bLO0lZES6+f/vn5Pup/eoqUI8pFOXvHtd/o9j8JfhlD5Xl/bXi3s7xJ9+vny526lpd7qe5UuPNd2i2o/3k/wDQa+kPH3xa8DaiiWviHw7ayKjb1im3fcX77q6NXOaP4G+GHiR03f2lo9xefdht7xXRFb/eSvNqYaX2TrqT5z5kezZ/l2r/AN809PA2uXjbotIuXT5dzpa/d3fcr2r4nQ+AfgV4cu/Eun6r/wAJDd2+37LDfW3+jr/t/L96oNE/aQ8SpollLK2ra3FKm5XtImtYlT+P/eb767Nm1dn362pYaU/iOSR5P8bNS1e80jUG8j7H9qXeyRfO/wDwN/uxLXknwQ8DS2enS6vc6RPNE25IHSXykdl/j/vMv+3X1nregy/FfwHd6nBY6TeRWU+xptMb/RLp/wC+6fw7HrhPD3gbxZo/h+4tr5dlxcSu8TzNs3f3P93/AHK74yjAiUZfZPlDwp8KdZ+N37RF9oN673Gi2G291HdH8jbW2Kn/AH0+yv1E0H4J6Z4A8LvpErR+b5CIsSMqJuXZ8+z7u6vLfgb4Y0/4G6Re6v4htLKHxBq915tr529Ed/uRI7/P/tNvevULb7T4ht9Q1rU76PSrFF3q93OiRW8rf33b/gFbc3OEY8h0D+EtKvNJt2/s9U83cjb1/wBUteP+M/B9n9luJVuWRLWJnZETY6t9xPu/98fxfcra1XVdTtk/e3zX9uv+kQTQ/wDLx/ubflrktV+JGn69pt3pi3zJqCfeiRX/ANvf/n/fWszbmPh/9oTxhq9zBfaLPO1no90yvFd/f82WJ/ub/wDdq94X+PfjO/8Ah9FY6DAusXErKksVu3lI8Wz5/k/vV1v7VXgfUdZs0sbN7bynT5flVkiZdjfL/wB9/wDAa6D9mnwfF4b8ORRarpVtc/aP9fsXzZnX++ifeX/gFbxj7px1Je8Y3/BOP9p+0+H2oS6Bq+59PvmZbmBP9UVx99lr761T4X6P8Q7201Twf4gTUdHgl3y6RJLyrfe/delfmV4d/Z9j+H/i+8ltppPs9zJus5m/hi/55f79fV3wT8N+KtEl/tDTLmX7Jbt5t1b7vn/368+o6VVaHdRU6UuU6n9pu98MeL9W0DRdS0q/1KXw/qFvfxWlkzL5rbUX97/eX/Z/2a4743/Evw8/jd7bWoI9Yis2fyNPu2T7PFL/ABv5X3Wbf/f+7Xca94k/sH4kWXjq8s1vJbXTpbqC0vv3SSy7Pkd/+BIlfk98RNe8W3nji+1jWrp59R1SeW982FtySbnbft/4FXbSjGRz1ZSR9s2fja+8KxXdjp88dtol/KstrY/8+DN8r7P9l/8A4uqWla34htviNpWkaHZ/b9Hv133niGKKJ/KX59+/5P8AgP8ADXKfsteEovGfw08Qah4zvJIbLz1t97t+9+X508r/AL7qx4JS58N+I7rSLG8gh0+Jt8Vwiunnp/B/wLf96rkYxkeza9pX9saTewTxQfa7f72xvu3C7E3/AO667KqfBnwfLpVvLcy3Mjy2t0l1LbvL/wAu/wDfT/x+tC21Xf8AaF3K8UTfLsi2b/8AP/sleOaP8YF0r4pahrFnfSvoSxf2b9nRf9bEv3H+b5fvb/8AeqP8IR/vnUfGP4kaZ4A07TVlgW5lup1lZP8AnhEv33r274G/Eizh/s+8trn7TZS7N2xvkfdXyT8Rf7M8VeGdT8S3P2uzS4/dQWm1n2bflT738NT/AAo0PxP8MPAXh/UZjO1pe7rh4XX/AI9Vb/VL/wB815EeXk5T2KkZQlGqfph8Tfh9p/xE8B3V7pqQLdxfvbaJ/wDlqrfK6P8A79fn38b/AAT4V8T69/auq6N/YniCziSK/R4tjuy/L5vy/wB+vqDw38dV8K/C271CdfOeKBfIS4bYjS7Pk3/7NfA/xs/aH8X+N9ZvrbU7uytvNZlimSxSLd/f2104aM+XlOXESjzcwyz1Wzm8S6LPovmaPonh9W+yp9z7UzfffZ/8XW9Z+JLnUtW89pWhiln+SW3/ALv9yvAX0rxU90n+mSPsb76baemj6m8rpeanc7G+T52/gru9lM4eY9r8f/HWKzt7jSNFn86+dfsrXELfJB/C/wDvNXn+iI1/Aiy3Wx0iX9y7fJ/wBP8AgFYk2m21hEkUSy20u7fsf5Hb/wCyqwl5BsTbFLvVd/yVfLyEH//Z"),
                IsBancaPrivada = false,
                MensajeNoDisponible = "Mensaje no disponible DEMO",
                Movil="888888888",
                NiciTitular = "111111",
                NifGestorSustituye="41234334L",
                Puesto="ROL DEMO TÉCNICO",
                EsTecnico=true,
                SustitutoTemporal=true
            },
            new Gestorv2()
            {
                Email="gestordemoE@demo.com",
                Nif="423344455E",
                Nombre="Gestor Demo E",
                Remoto="F",
                Telefono="123456789",
                EstadoGestor= (int)global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.TipoDisponibilidadEnum.Disponible,
                FijoOficina="96666666",
                Foto = Convert.FromBase64String("/9j/4AAQSkZJRgABAQEAYABgAAD/2wBDAAMCAgMCAgMDAwMEAwMEBQgFBQQEBQoHBwYIDAoMDAsKCwsNDhIQDQ4RDgsLEBYQERMUFRUVDA8XGBYUGBIUFRT/2wBDAQMEBAUEBQkFBQkUDQsNFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBQUFBT/wAARCABAAEADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwDkfgR8AvEvxO16XUolj0fw7a70l1jU12Rbm/gT/nq3+7X0dZ/Dr4XeANLl/tOL/hMNQlf793L9lRf7/leU/wD4+9cF+1L4w8WXN4mm+GvK0Hw1p1r9isdJsZdjv/3x8qr/AL9fH/gbxPrj+PreC5vPtMTS+VK6SskW/wD23/8Ai68qNOJ6UpH3JJ42+Deg2d1bav4A1KzDsu29sbx7r73yps/8drI8c/CObRLjT9Q0d11Lw1qjf6Dewqj7P+mT/wB1kryL4qfFHRfA3laY1nHMif6RPb3cqOk+359iOuz5d/zv8n8CfPXrH7GHxLvL/S9Q1PxDPFc6Y7bLO0lZES6+f/vn5Pup/eoqUI8pFOXvHtd/o9j8JfhlD5Xl/bXi3s7xJ9+vny526lpd7qe5UuPNd2i2o/3k/wDQa+kPH3xa8DaiiWviHw7ayKjb1im3fcX77q6NXOaP4G+GHiR03f2lo9xefdht7xXRFb/eSvNqYaX2TrqT5z5kezZ/l2r/AN809PA2uXjbotIuXT5dzpa/d3fcr2r4nQ+AfgV4cu/Eun6r/wAJDd2+37LDfW3+jr/t/L96oNE/aQ8SpollLK2ra3FKm5XtImtYlT+P/eb767Nm1dn362pYaU/iOSR5P8bNS1e80jUG8j7H9qXeyRfO/wDwN/uxLXknwQ8DS2enS6vc6RPNE25IHSXykdl/j/vMv+3X1nregy/FfwHd6nBY6TeRWU+xptMb/RLp/wC+6fw7HrhPD3gbxZo/h+4tr5dlxcSu8TzNs3f3P93/AHK74yjAiUZfZPlDwp8KdZ+N37RF9oN673Gi2G291HdH8jbW2Kn/AH0+yv1E0H4J6Z4A8LvpErR+b5CIsSMqJuXZ8+z7u6vLfgb4Y0/4G6Re6v4htLKHxBq915tr529Ed/uRI7/P/tNvevULb7T4ht9Q1rU76PSrFF3q93OiRW8rf33b/gFbc3OEY8h0D+EtKvNJt2/s9U83cjb1/wBUteP+M/B9n9luJVuWRLWJnZETY6t9xPu/98fxfcra1XVdTtk/e3zX9uv+kQTQ/wDLx/ubflrktV+JGn69pt3pi3zJqCfeiRX/ANvf/n/fWszbmPh/9oTxhq9zBfaLPO1no90yvFd/f82WJ/ub/wDdq94X+PfjO/8Ah9FY6DAusXErKksVu3lI8Wz5/k/vV1v7VXgfUdZs0sbN7bynT5flVkiZdjfL/wB9/wDAa6D9mnwfF4b8ORRarpVtc/aP9fsXzZnX++ifeX/gFbxj7px1Je8Y3/BOP9p+0+H2oS6Bq+59PvmZbmBP9UVx99lr761T4X6P8Q7201Twf4gTUdHgl3y6RJLyrfe/delfmV4d/Z9j+H/i+8ltppPs9zJus5m/hi/55f79fV3wT8N+KtEl/tDTLmX7Jbt5t1b7vn/368+o6VVaHdRU6UuU6n9pu98MeL9W0DRdS0q/1KXw/qFvfxWlkzL5rbUX97/eX/Z/2a4743/Evw8/jd7bWoI9Yis2fyNPu2T7PFL/ABv5X3Wbf/f+7Xca94k/sH4kWXjq8s1vJbXTpbqC0vv3SSy7Pkd/+BIlfk98RNe8W3nji+1jWrp59R1SeW982FtySbnbft/4FXbSjGRz1ZSR9s2fja+8KxXdjp88dtol/KstrY/8+DN8r7P9l/8A4uqWla34htviNpWkaHZ/b9Hv133niGKKJ/KX59+/5P8AgP8ADXKfsteEovGfw08Qah4zvJIbLz1t97t+9+X508r/AL7qx4JS58N+I7rSLG8gh0+Jt8Vwiunnp/B/wLf96rkYxkeza9pX9saTewTxQfa7f72xvu3C7E3/AO667KqfBnwfLpVvLcy3Mjy2t0l1LbvL/wAu/wDfT/x+tC21Xf8AaF3K8UTfLsi2b/8AP/sleOaP8YF0r4pahrFnfSvoSxf2b9nRf9bEv3H+b5fvb/8AeqP8IR/vnUfGP4kaZ4A07TVlgW5lup1lZP8AnhEv33r274G/Eizh/s+8trn7TZS7N2xvkfdXyT8Rf7M8VeGdT8S3P2uzS4/dQWm1n2bflT738NT/AAo0PxP8MPAXh/UZjO1pe7rh4XX/AI9Vb/VL/wB815EeXk5T2KkZQlGqfph8Tfh9p/xE8B3V7pqQLdxfvbaJ/wDlqrfK6P8A79fn38b/AAT4V8T69/auq6N/YniCziSK/R4tjuy/L5vy/wB+vqDw38dV8K/C271CdfOeKBfIS4bYjS7Pk3/7NfA/xs/aH8X+N9ZvrbU7uytvNZlimSxSLd/f2104aM+XlOXESjzcwyz1Wzm8S6LPovmaPonh9W+yp9z7UzfffZ/8XW9Z+JLnUtW89pWhiln+SW3/ALv9yvAX0rxU90n+mSPsb76baemj6m8rpeanc7G+T52/gru9lM4eY9r8f/HWKzt7jSNFn86+dfsrXELfJB/C/wDvNXn+iI1/Aiy3Wx0iX9y7fJ/wBP8AgFYk2m21hEkUSy20u7fsf5Hb/wCyqwl5BsTbFLvVd/yVfLyEH//Z"),
                IsBancaPrivada = false,
                MensajeNoDisponible = "Mensaje no disponible DEMO",
                Movil="888888888",
                NiciTitular = "111111",
                NifGestorSustituye="41234334L",
                Puesto="ROL DEMO TÉCNICO",
                EsTecnico=true,
                SustitutoTemporal=true
            }
        };

        /// <summary>
        /// Previous managers, returned by ObtenerGestoresV2 next to the current ones. The first
        /// entry's Idgestor becomes the IdGestor of a conversation in listaConversacionesV2, so
        /// this list must be declared before that one. The second entry's Idgestor has the same
        /// text as the first version-one manager's Nif.
        /// </summary>
        static List<GestorPrevio> listGestoresPreviosV2 = new List<GestorPrevio>()
        {
            new GestorPrevio()
            {
                // Both entries share one CodigoContrato and differ only in NiciTitular and
                // Idgestor.
                NiciTitular = "4234405",
                CodigoContrato = "A00102",
                Idgestor = "88811112Q"
            },
            new GestorPrevio()
            {
                NiciTitular = "1789321",
                CodigoContrato = "A00102",
                Idgestor = "12345678Z"
            }
        };

        /// <summary>
        /// Seeded appointments, read by ObtenerCitas and ObtenerProximaCita and changed by
        /// CrearCita and CancelarCita. Each Fecha is computed from DateTime.Now once, when the type
        /// initializes, and then stays fixed. In a process that runs long enough these dates move
        /// into the past, which changes what ObtenerProximaCita picks.
        /// </summary>
        static List<Cita> listaCitas = new List<Cita>()
        {
            new Cita
            {
                // IdTipoCita and IdTema use the codes listed by ObtenerDatosMaestros (01, 02 and
                // 03 for telephone, in person and video call; FINAN and CTA/TJ for themes), so a
                // client can resolve them to labels. Id is a fresh Guid in each process, so
                // appointment ids differ after a restart.
                Asunto = "Prestamos personal (demo)",
                CreadaPorGestor = true,
                Creador = listaGestores[0].Nif,
                Direccion = "",
                EmailGestor = listaGestores[0].Email,
                Empresa = "Empresa Demo",
                Fecha = DateTime.Now.AddDays(7),
                HoraCita = "11:15",
                Id = System.Guid.NewGuid(),
                IdTema = "FINAN",
                IdTipoCita = "01",
                NombreGestor = listaGestores[0].Nombre,
                Observaciones = "",
                PersonaContacto = "Usuario demo",
                Telefono = listaGestores[0].Telefono

            },
            new Cita
            {
                Asunto = "Hipoteca (demo)",
                CreadaPorGestor = true,
                Creador = listaGestores[0].Nif,
                Direccion = "Direccion demo 1",
                EmailGestor = listaGestores[0].Email,
                Empresa = "Empresa Demo",
                Fecha = DateTime.Now.AddDays(14),
                HoraCita = "09:00",
                Id = System.Guid.NewGuid(),
                IdTema = "FINAN",
                IdTipoCita = "02",
                NombreGestor = listaGestores[0].Nombre,
                Observaciones = "",
                PersonaContacto = "Usuario demo",
                Telefono = listaGestores[0].Telefono

            },
            new Cita
            {
                Asunto = "Solicitud de duplicados de tarjeta (demo)",
                CreadaPorGestor = true,
                Creador = listaGestores[0].Nif,
                Direccion = "Calle Ejemplo, 1 (demo)",
                EmailGestor = "gestordemo@demo.com",
                Empresa = "Talleres Norte, S.L. (demo)",
                Fecha = DateTime.Now.AddDays(20),
                HoraCita = "10:30",
                Id = System.Guid.NewGuid(),
                IdTema = "CTA/TJ",
                IdTipoCita = "02",
                NombreGestor = listaGestores[0].Nombre,
                Observaciones = "Usuario demo",
                PersonaContacto = "Ana Gómez (demo)",
                Telefono = listaGestores[0].Telefono

            },
            new Cita
            {
                Asunto = "Contratación tarjeta de crédito (demo)",
                CreadaPorGestor = false,
                Creador = listaGestores[1].Nif,
                Direccion = "Calle Ejemplo, 1 (demo)",
                EmailGestor = listaGestores[1].Email,
                Empresa = "Talleres Norte, S.L. (demo)",
                Fecha = DateTime.Now.AddDays(4),
                HoraCita = "13:15",
                Id = System.Guid.NewGuid(),
                IdTema = "CTA/TJ",
                IdTipoCita = "02",
                NombreGestor = listaGestores[1].Nombre,
                Observaciones = "Usuario demo",
                PersonaContacto = "Ana Gómez (demo)",
                Telefono = listaGestores[1].Telefono
            },
            new Cita
            {
                Asunto = "Contratación cuenta de ahorro (demo)",
                CreadaPorGestor = false,
                Creador = listaGestores[1].Nif,
                Direccion = "",
                EmailGestor = listaGestores[1].Email,
                Empresa = "Talleres Norte, S.L. (demo)",
                Fecha = DateTime.Now.AddDays(8),
                HoraCita = "10:00",
                Id = System.Guid.NewGuid(),
                IdTema = "CTA/TJ",
                IdTipoCita = "03",
                NombreGestor = listaGestores[1].Nombre,
                Observaciones = "Usuario demo",
                PersonaContacto = "Ana Gómez (demo)",
                Telefono = listaGestores[1].Telefono,
                EnlaceVideoLlamada = "https://www.youtube.com"
            }
        };

        /// <summary>
        /// Starts empty and is filled by RellenaCabeceras in the constructor. CrearConversacion,
        /// ConfirmarMensajes, ObtenerMensajesPendientes and ObtenerCabecerasConversaciones read or
        /// change it. Because it is static, every instance shares it, and each constructor call
        /// appends one header per conversation present at that moment.
        /// </summary>
        static List<CabeceraConversaciones> listaCabeceras = new List<CabeceraConversaciones>();
        /// <summary>
        /// Full conversations with their messages, the source for RellenaCabeceras,
        /// ObtenerConversacion, CrearMensaje and ModificarConversacion, and extended by
        /// CrearConversacion. Every Mensajes here is created as a List&lt;Mensaje&gt;. CrearMensaje
        /// relies on this when it casts Mensajes to List&lt;Mensaje&gt; to append; any other
        /// collection type would make that cast throw InvalidCastException.
        /// </summary>
        static List<ObtenerConversacionResponse> listaConversaciones = new List<ObtenerConversacionResponse>()
        {
            new ObtenerConversacionResponse()
            {
                // RellenaCabeceras takes the last message in list order. Here that message is
                // dated two days back, not the newest one seven minutes back, so this
                // conversation's header gets Estado 1.
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Hipoteca",
                Fecha=DateTime.Now.AddDays(-3),
                IdGestor=listaGestores[0].Nif,
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // EstadoMensaje mixes read, received and unread. However, the header's
                        // unread count comes only from MensajeEnviado of the last message, not
                        // from this state. Every seeded message has MensajeEnviado true, so the
                        // seeded unread count is 0.
                        Texto="Lorem",
                        Fecha=DateTime.Now.AddDays(-3),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.leido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        Texto="Ipsum dolor",
                        Fecha=DateTime.Now.AddDays(-3),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        Texto="Sit amet, consectetur adipiscing elit",
                        Fecha=DateTime.Now.AddMinutes(-7),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido,
                        FechaEdicion=DateTime.Now.AddMinutes(-5),
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        Texto="vel illum dolore eu fugi et iusto odio dignissim qui blandit praesent luptat",
                        Fecha=DateTime.Now.AddMinutes(-7),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido
                    },
                    new Mensaje()
                    {
                        Texto="Sed id dolor sed massa ornare lobortis id sit amet purus",
                        Fecha=DateTime.Now.AddDays(-2),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now.AddMinutes(-10),
                        FechaModificacion=DateTime.Now
                    }
                },
                NombreTitular="Usuario demo",
                Tema="Financiación"
            },
            new ObtenerConversacionResponse()
            {
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Préstamo coche",
                Fecha=DateTime.Now.AddDays(-7),
                IdGestor=listaGestores[0].Nif,
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // The last message of this conversation is dated six days back, under the
                        // 30-day limit in RellenaCabeceras, so its header is active. Tema and
                        // NombreTitular are not set on this conversation, so its header copies the
                        // unset Tema.
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-7),
                        MensajeEnviado=true,
                        Texto="Suspendisse viverra nisi quis dolor suscipit convallis",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-7),
                        MensajeEnviado=true,
                        Texto="Aliquam aliquet convallis ante, nec posuere mauris lobortis a",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido,
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-6),
                        MensajeEnviado=true,
                        Texto="Sed ultricies, massa nec euismod laoreet, nulla ligula rhoncus neque, a viverra sem elit nec justo",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    }
                }
            },
            new ObtenerConversacionResponse()
            {
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Cuenta de ahorro",
                Fecha=DateTime.Now.AddMonths(-2),
                Tema="Cuentas y tarjetas",
                IdGestor=listaGestores[0].Nif,
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // This conversation seeds the closed list. Its last message in list order
                        // is dated two months and two hours back, more than 30 days, so
                        // RellenaCabeceras gives it Estado 0. ObtenerCabecerasConversaciones then
                        // returns it only when inactive conversations are requested.
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddMonths(-2),
                        MensajeEnviado=true,
                        Texto="Suspendisse viverra nisi quis dolor suscipit convallis",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido,
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        Texto="Aliquam aliquet convallis ante, nec posuere mauris lobortis a",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.leido,
                        Fecha=DateTime.Now.AddMonths(-2).AddHours(-1),
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        Texto="Integer turpis tortor, lacinia in feugiat vitae, tempor nec nisl",
                        Fecha=DateTime.Now.AddMonths(-2).AddHours(-2),
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.leido,
                        FechaEdicion=DateTime.Now.AddMinutes(-20),
                        FechaModificacion=DateTime.Now
                    }
                }
            }
        };

        /// <summary>
        /// A second set of conversations shaped like listaConversaciones, but taking IdGestor from
        /// listaGestoresV2 and listGestoresPreviosV2. Both of those are declared above, so they are
        /// already initialized when these entries read them.
        /// </summary>
        static List<ObtenerConversacionResponse> listaConversacionesV2 = new List<ObtenerConversacionResponse>()
        {
            new ObtenerConversacionResponse()
            {
                // Every IdConversacion is generated independently of listaConversaciones, so a
                // conversation with the same subject has a different id in each list.
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Hipoteca",
                Fecha=DateTime.Now.AddDays(-3),
                IdGestor=listaGestoresV2[0].Nif,
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // The third message is dated exactly at initialization time and sets no
                        // FechaEdicion or FechaModificacion. The other messages set both to
                        // initialization time.
                        Texto="Lorem",
                        Fecha=DateTime.Now.AddDays(-3),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.leido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        Texto="Ipsum dolor",
                        Fecha=DateTime.Now.AddDays(-3),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        Texto="Sit amet, consectetur adipiscing elit",
                        Fecha=DateTime.Now,
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido
                    },
                    new Mensaje()
                    {
                        Texto="Sed id dolor sed massa ornare lobortis id sit amet purus",
                        Fecha=DateTime.Now.AddDays(-2),
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    }
                },
                NombreTitular="Usuario demo",
                Tema="Financiación"
            },
            new ObtenerConversacionResponse()
            {
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Préstamo coche",
                Fecha=DateTime.Now.AddDays(-7),
                IdGestor=listGestoresPreviosV2[0].Idgestor,
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // This conversation takes its IdGestor from
                        // listGestoresPreviosV2[0].Idgestor, which names a previous manager and
                        // not one in listaGestoresV2.
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-7),
                        MensajeEnviado=true,
                        Texto="Suspendisse viverra nisi quis dolor suscipit convallis",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-7),
                        MensajeEnviado=true,
                        Texto="Aliquam aliquet convallis ante, nec posuere mauris lobortis a",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddDays(-6),
                        MensajeEnviado=true,
                        Texto="Sed ultricies, massa nec euismod laoreet, nulla ligula rhoncus neque, a viverra sem elit nec justo",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    }
                }
            },
            new ObtenerConversacionResponse()
            {
                IdConversacion=System.Guid.NewGuid(),
                Asunto="Cuenta de ahorro",
                Fecha=DateTime.Now.AddMonths(-2),
                Tema="Cuentas y tarjetas",
                Mensajes=new List<Mensaje>()
                {
                    new Mensaje()
                    {
                        // This conversation sets no IdGestor, unlike the two above. Its messages
                        // are dated about two months back, with the later entries one and two
                        // hours earlier still.
                        IdMensaje=System.Guid.NewGuid(),
                        Fecha=DateTime.Now.AddMonths(-2),
                        MensajeEnviado=true,
                        Texto="Suspendisse viverra nisi quis dolor suscipit convallis",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.recibido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        Texto="Aliquam aliquet convallis ante, nec posuere mauris lobortis a",
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.leido,
                        Fecha=DateTime.Now.AddMonths(-2).AddHours(-1),
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    },
                    new Mensaje()
                    {
                        IdMensaje=System.Guid.NewGuid(),
                        MensajeEnviado=true,
                        Texto="Integer turpis tortor, lacinia in feugiat vitae, tempor nec nisl",
                        Fecha=DateTime.Now.AddMonths(-2).AddHours(-2),
                        EstadoMensaje= global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones.EstadoMensaje.noLeido,
                        FechaEdicion=DateTime.Now,
                        FechaModificacion=DateTime.Now
                    }
                }
            }
        };

        /// <summary>
        /// Documents listed by ObtenerDocumentos and removed by BorrarDocumento. All of them carry
        /// the same DemoConstants.FicheroDemoBase64 data. Estado is 1 for A to C and 0 for D, and
        /// these values pass unchanged into the listed attachments. ObtenerDocumento does not read
        /// this list.
        /// </summary>
        static List<Documento> listaDocumentos = new List<Documento>()
        {
            new Documento()
            {
                // IdDocumento is a fresh Guid in each process, so a client needs the ids from
                // ObtenerDocumentos before deleting. BorrarDocumento with any other id throws.
                IdDocumento= System.Guid.NewGuid(),
                Data=DemoConstants.FicheroDemoBase64,
                Nombre="Documento A",
                Estado = 1
            },
            new Documento()
            {
                IdDocumento= System.Guid.NewGuid(),
                Data=DemoConstants.FicheroDemoBase64,
                Nombre="Documento B",
                Estado = 1
            },
            new Documento()
            {
                IdDocumento= System.Guid.NewGuid(),
                Data=DemoConstants.FicheroDemoBase64,
                Nombre="Documento C",
                Estado = 1
            },
            new Documento()
            {
                IdDocumento= System.Guid.NewGuid(),
                Data=DemoConstants.FicheroDemoBase64,
                Nombre="Documento D",
                Estado = 0
            },
        };

        /// <summary>
        /// Free slots per day, handed out by ObtenerAgendaGestor for both the in-person and the
        /// telephone agenda. The keys are DateTime.Now plus 0 to 4 days, taken at type
        /// initialization, so they carry that moment's time of day rather than midnight. Slot
        /// strings are returned in the order written; for example, the AddDays(4) entry lists 19:00
        /// before 15:30.
        /// </summary>
        static Dictionary<DateTime, IEnumerable<string>> listaHuecosDisponibles = new Dictionary<System.DateTime, System.Collections.Generic.IEnumerable<string>>()
        {
            {
                DateTime.Now,
                new List<string>()
                {
                    "15:00",
                    "15:30",
                    "16:00"
                }
            },
            {
                DateTime.Now.AddDays(1),
                 new List<string>()
                {
                    "10:00",
                    "10:30",
                    "11:00"
                }
            },
            {
                DateTime.Now.AddDays(2),
                 new List<string>()
                {
                    "12:00",
                    "15:30",
                    "18:00"
                }
            },
            {
                DateTime.Now.AddDays(3),
                 new List<string>()
                {
                    "14:00",
                    "15:30",
                    "17:00"
                }
            },
            {
                DateTime.Now.AddDays(4),
                 new List<string>()
                {
                    "19:00",
                    "15:30",
                    "19:45"
                }
            },
        };

        #endregion

        /// <summary>
        /// Builds one header per seeded conversation so the header list and the conversation list
        /// start out matching. A conversation with no messages gets a header dated from the
        /// conversation itself and no first message text.
        /// </summary>
        private void RellenaCabeceras()
        {
            // For each conversation, the header uses the last message in list order, which need
            // not be the newest by date. Primer_mensaje is that message's text. Estado is 0 when
            // now minus that message's Fecha, or the conversation's Fecha if it has no messages,
            // exceeds 30 days, and 1 otherwise: a last message 60 days old gives 0, one 2 days old
            // gives 1. The unread count is 1 only when that message has MensajeEnviado false.
            // NombreGestor always comes from the first version-one manager, whatever IdGestor the
            // conversation holds.
            listaConversaciones.ForEach(x => listaCabeceras.Add(new CabeceraConversaciones()
            {
                Asunto = x.Asunto,
                Fecha = x.Fecha,
                IdConversacion = x.IdConversacion,
                Primer_mensaje = x.Mensajes.LastOrDefault()?.Texto,
                Subtema = x.Subtema,
                Tema = x.Tema,
                Estado = ((DateTime.Now - (x.Mensajes.LastOrDefault()?.Fecha ?? x.Fecha)) > TimeSpan.FromDays(30)) ? 0 : 1,
                NombreGestor = listaGestores[0].Nombre,
                Num_mensajes_no_leidos = x.Mensajes.LastOrDefault()?.MensajeEnviado == false ? 1 : 0,
            }));
        }

        /// <summary>
        /// Headers are built here rather than in a static initializer. Each new instance therefore
        /// appends another header per conversation to the shared static list, so with two instances
        /// each conversation has two headers in ObtenerCabecerasConversaciones.
        /// </summary>
        public MuroServiceDemo() : base()
        {
            // Runs after base(), and reads listaConversaciones as it stands at that moment. That
            // includes conversations added earlier through CrearConversacion, which already have a
            // header of their own.
            RellenaCabeceras();
        }

        /// <summary>
        /// Deletes a document by exact Guid from the shared list, so later ObtenerDocumentos calls
        /// no longer show it.
        /// </summary>
        public async Task<BorrarDocumentoResponse> BorrarDocumento(Guid idDocumento)
        {
            await PreExecute();
            // First throws InvalidOperationException when no document has that id, for example
            // when the same id is deleted a second time. The response is built only after a
            // removal succeeds, so Borrado is never false.
            var documento = listaDocumentos.First(doc => doc.IdDocumento == idDocumento);
            listaDocumentos.Remove(documento);
            // Task.FromResult wraps a value that is already complete, so this await, like the same
            // pattern in the other methods, finishes at once.
            return await Task.FromResult(new BorrarDocumentoResponse()
            {
                Borrado = true,
            });
        }

        /// <summary>
        /// The request is not read; each call lists the whole current document list.
        /// </summary>
        public async Task<ObtenerDocumentosResponse> ObtenerDocumentos(ObtenerDocumentosRequest request)
        {
            await PreExecute();
            // ConvertAll builds a new list of attachments, copying only Estado, Nombre and
            // IdDocumento. Data is not carried over, so the file content never appears in this
            // response.
            return await Task.FromResult(new ObtenerDocumentosResponse()
            {
                Adjuntos = listaDocumentos.ConvertAll((x) => new AdjuntoDocumento()
                {
                    Estado = x.Estado,
                    Nombre_Adjunto = x.Nombre,
                    IdDocumento = x.IdDocumento
                })
            });
        }

        /// <summary>
        /// Removes the appointment from the shared list, so ObtenerCitas and ObtenerProximaCita
        /// stop seeing it.
        /// </summary>
        public async Task<CancelarCitaResponse> CancelarCita(Guid idCita)
        {
            await PreExecute();
            // FirstOrDefault yields null for an unknown id. List.Remove then finds nothing,
            // returns false and changes nothing, while the method still answers Cancelada true. An
            // unknown or repeated id is therefore not reported.
            var citaCancelar = listaCitas.FirstOrDefault(x => x.Id == idCita);
            listaCitas.Remove(citaCancelar);
            return await Task.FromResult(new CancelarCitaResponse()
            {
                Cancelada = true
            });
        }

        /// <summary>
        /// Marks a conversation's header as fully read; the request body is not read.
        /// </summary>
        public async Task<ConfirmarMensajeResponse> ConfirmarMensajes(ConfirmarMensajeRequest request, string idConversacion)
        {
            await PreExecute();
            // The id is compared with Guid.ToString(), which gives lowercase hexadecimal with
            // hyphens. An id in uppercase or wrapped in braces matches nothing, and First throws
            // InvalidOperationException. Only headers are searched, so a conversation without a
            // header cannot be confirmed.
            var conversacion = listaCabeceras.First(x => x.IdConversacion.ToString() == idConversacion);
            // Only the header counter changes; the EstadoMensaje of the messages stays as it was.
            // The total from ObtenerMensajesPendientes drops by the old count, for example from 1
            // to 0.
            conversacion.Num_mensajes_no_leidos = 0;
            return await Task.FromResult(new ConfirmarMensajeResponse()
            {
                Confirmados = true
            });
        }

        public async Task<CrearCitaResponse> CrearCita(CrearCitaRequest request)
        {
            await PreExecute();
            // Searches by exact display name, and only in the version-one list. A name that
            // matches nothing, such as Gestor Demo D, which exists only among the version-two
            // managers, leaves gestor null. Reading gestor.Email below then throws
            // NullReferenceException before anything is added.
            var gestor = listaGestores.Find(x => x.Nombre == request.NombreGestor);
            // The new appointment always gets theme CTA/TJ, type 01 and a fixed company, whatever
            // the request says. Its Fecha is the requested DiaHoraCita, and Creador is left unset.
            listaCitas.Add(new Cita()
            {
                Asunto = request.Asunto,
                CreadaPorGestor = false,
                Direccion = request.Direccion,
                EmailGestor = gestor.Email,
                Empresa = "Empresa Demo",
                Fecha = request.DiaHoraCita,
                Id = System.Guid.NewGuid(),
                IdTema = "CTA/TJ",
                IdTipoCita = "01",
                NombreGestor = request.NombreGestor,
                Observaciones = request.Observaciones,
                PersonaContacto = request.PersonaContacto,
                Telefono = gestor.Telefono
            });
            // Add appends at the end, so Last() is the appointment just added, provided no other
            // call changes listaCitas in between.
            return await Task.FromResult(new CrearCitaResponse()
            {
                IdCita = listaCitas.Last().Id
            });
        }

        public async Task<CrearConversacionResponse> CrearConversacion(CrearConversacionRequest request)
        {
            await PreExecute();
            // One Guid is shared by the header and the conversation. ConfirmarMensajes, which
            // searches headers, and CrearMensaje, ObtenerConversacion and ModificarConversacion,
            // which search conversations, all find the new thread by this same id.
            var idConvNuevo = System.Guid.NewGuid();
            // Estado is set to 1 so the new header counts as active. This matters to
            // ObtenerCabecerasConversaciones, which filters on 1 and 0.
            listaCabeceras.Add(new CabeceraConversaciones
            {
                Asunto = request.Asunto,
                Fecha = DateTime.Now,
                IdConversacion = idConvNuevo,
                NombreGestor = request.NombreGestor,
                Subtema = "",
                Tema = request.Tema,
                Estado = 1
            });
            // The empty List<Mensaje> lets CrearMensaje append through its cast. IdGestor is
            // always the first version-one manager's Nif, while the header above takes
            // NombreGestor from the request, so the two records may name different managers.
            listaConversaciones.Add(new ObtenerConversacionResponse()
            {
                IdConversacion = idConvNuevo,
                Asunto = request.Asunto,
                Fecha = DateTime.Now,
                IdGestor = listaGestores[0].Nif,
                NombreTitular = request.NombreTitular,
                Tema = request.Tema,
                Subtema = "",
                Mensajes = new List<Mensaje>()
            });
            return await Task.FromResult(new CrearConversacionResponse()
            {
                IdConversacion = idConvNuevo
            });
        }

        /// <summary>
        /// Appends a message to a conversation in the shared list, so a later ObtenerConversacion
        /// returns it. The conversation's header is not updated.
        /// </summary>
        public async Task<CrearMensajeResponse> CrearMensaje(CrearMensajeRequest request, string idConversacion)
        {
            await PreExecute();
            // Uses the same lowercase Guid string match as the other lookups. An unknown id makes
            // First throw InvalidOperationException before anything is appended.
            var conversacion = listaConversaciones.First(x => x.IdConversacion.ToString() == idConversacion);
            // Only the date, the ids and the text are set here; MensajeEnviado and EstadoMensaje
            // are not assigned.
            var nuevoMensaje = new Mensaje
            {
                Fecha = DateTime.Now,
                IdConversacion = conversacion.IdConversacion,
                IdMensaje = System.Guid.NewGuid(),
                Texto = request.Texto,
            };
            // Without an attachment the message carries text only. With one, the name and size are
            // copied from the request and a new document id is generated, but nothing is added to
            // listaDocumentos, so ObtenerDocumentos does not list it.
            if (request.Adjunto != null)
            {
                // IdCreador is a fixed value, and the attachment's IdMensaje is a fresh Guid, not
                // nuevoMensaje.IdMensaje.
                nuevoMensaje.Adjunto = new AdjuntoDocumento()
                {
                    IdDocumento = System.Guid.NewGuid(),
                    Nombre_Adjunto = request.Adjunto.Nombre_Adjunto,
                    Tamanyo = request.Adjunto.Tamanyo,
                    Estado = 1,
                    Fecha = DateTime.Now,
                    Asunto = request.Adjunto.Nombre_Adjunto,
                    IdCreador = "4180793",
                    IdMensaje = System.Guid.NewGuid()
                };
            }
            ((List<Mensaje>)conversacion.Mensajes).Add(nuevoMensaje);
            // Both returned ids are new Guids, not the ones stored on the message or its
            // attachment, so they match nothing held in the lists.
            return await Task.FromResult(new CrearMensajeResponse()
            {
                IdDocumento = System.Guid.NewGuid(),
                IdMensaje = System.Guid.NewGuid()
            });
        }

        public async Task<BorrarMensajeResponse> BorrarMensaje(BorrarMensajeRequest request, Guid idConversacion)
        {
            await PreExecute();
            // Reports success without touching any list, so the message stays in its conversation.
            return await Task.FromResult(new BorrarMensajeResponse()
            {
                Borrado = true,
                Rejected = false,
                RejectedMessage = string.Empty
            });
        }

        public async Task<DesborrarMensajeResponse> DesborrarMensaje(DesborrarMensajeRequest request, Guid idConversacion)
        {
            await PreExecute();
            // Reports the undelete as done without changing any list.
            return await Task.FromResult(new DesborrarMensajeResponse()
            {
                Desborrado = true,
                Rejected = false,
                RejectedMessage = string.Empty
            });
        }

        public async Task<ModificarMensajeResponse> ModificarMensaje(ModificarMensajeRequest request, Guid idConversacion)
        {
            await PreExecute();
            // Reports the edit as accepted but changes nothing, so ObtenerConversacion keeps
            // returning the old text.
            return await Task.FromResult(new ModificarMensajeResponse()
            {
                Actualizado = true,
                Rejected = false,
                RejectedMessage = string.Empty
            });
        }

        public async Task<ObtenerGestoresResponse> ObtenerGestores()
        {
            await PreExecute();
            // Returns the version-one managers, the same list that CrearCita searches by name.
            return await Task.FromResult(new ObtenerGestoresResponse()
            {
                Gestores = listaGestores
            });
        }

        public async Task<ObtenerGestoresv2Response> ObtenerGestoresV2()
        {
            await PreExecute();
            // EstaCarterizado is always true, and previous managers come from
            // listGestoresPreviosV2.
            return await Task.FromResult(new ObtenerGestoresv2Response()
            {
                Gestores = listaGestoresV2,
                GestoresPrevios = listGestoresPreviosV2,
                EstaCarterizado = true
            });
        }

        public async Task<InsertarConexionResponse> InsertarConexion(InsertarConexionRequest request)
        {
            await PreExecute();
            // Accepts any connection and stores nothing; ObtenerConexion keeps answering with an
            // empty Conexion_Signal.
            return await Task.FromResult(new InsertarConexionResponse()
            {
                Insertado = true
            });
        }

        public async Task<ObtenerMensajesPendientesResponse> ObtenerMensajesPendientes(ObtenerMensajesPendientesRequest request)
        {
            await PreExecute();
            // The result is the sum of the header counters. With the seeded data every last
            // message has MensajeEnviado true, so the sum starts at 0. Only ConfirmarMensajes
            // changes a counter afterwards, setting it to 0.
            return await Task.FromResult(new ObtenerMensajesPendientesResponse()
            {
                NumeroMensajesPendientes = listaCabeceras.Sum(x => x.Num_mensajes_no_leidos)
            });
        }

        public async Task<ModificarConversacionResponse> ModificarConversacion(ModificarConversacionRequest request, string idConversacion)
        {
            await PreExecute();
            // FirstOrDefault yields null for an unknown id; the update is then skipped and
            // Modificado is still true.
            var conversacionAEditar = listaConversaciones.FirstOrDefault(x => x.IdConversacion.ToString() == idConversacion);
            if (conversacionAEditar != null)
            {
                // Only the conversation changes; its header keeps the old Asunto, Tema and
                // Subtema, so ObtenerCabecerasConversaciones still shows the previous values.
                conversacionAEditar.Asunto = request.Asunto;
                conversacionAEditar.Tema = request.Tema;
                conversacionAEditar.Subtema = request.Subtema;
            }
            return await Task.FromResult(new ModificarConversacionResponse()
            {
                Modificado = true
            });
        }

        public async Task<ObtenerAgendaGestorResponse> ObtenerAgendaGestor(string emailGestor)
        {
            await PreExecute();
            // emailGestor is not read. Both agendas get the same dictionary, so every manager
            // shows the same free slots for in-person and telephone appointments.
            return await Task.FromResult(new ObtenerAgendaGestorResponse()
            {
                HuecosDisponiblesPresencial = listaHuecosDisponibles,
                HuecosDisponiblesTelefono = listaHuecosDisponibles
            });
        }

        public async Task<ObtenerCabecerasConversacionesResponse> ObtenerCabecerasConversaciones(ObtenerCabecerasConversacionesRequest request)
        {
            await PreExecute();
            // Only headers with Estado 1 or 0 can ever be returned; the request flag picks one of
            // the two. With the seeded data, two headers are active and one, the two-month-old
            // savings account thread, is closed.
            var cabecerasADevoler = new List<CabeceraConversaciones>();
            if (request.ConversacionesActivas) // Abiertas activas
                cabecerasADevoler = listaCabeceras.Where(x => x.Estado == 1).ToList();
            else // Las cerradas (sin mensajes en los últimos 30 dias)
                cabecerasADevoler = listaCabeceras.Where(x => x.Estado == 0).ToList();
            // VerMas is always false: the whole filtered list is sent in one response, without
            // paging.
            return await Task.FromResult(new ObtenerCabecerasConversacionesResponse()
            {
                CabeceraConversaciones = cabecerasADevoler,
                VerMas = false
            });
        }

        public async Task<ObtenerCitasResponse> ObtenerCitas(ObtenerCitasRequest request)
        {
            await PreExecute();
            var gestor = listaGestores.FirstOrDefault(x => x.Nif == request.IdGestor);
            // ToList copies the current appointments into a new list, so later changes to
            // listaCitas do not alter this response. The manager id in the request does not filter
            // the result.
            var citasADevolver = listaCitas.ToList();
            return await Task.FromResult(new ObtenerCitasResponse()
            {
                Citas = citasADevolver
            });
        }

        public async Task<ObtenerConexionResponse> ObtenerConexion(ObtenerConexionRequest request)
        {
            await PreExecute();
            // Always answers with an empty connection string.
            return await Task.FromResult(
                new ObtenerConexionResponse()
                {
                    Conexion_Signal = string.Empty
                });
        }

        public async Task<ObtenerConversacionResponse> ObtenerConversacion(string idConversacion)
        {
            await PreExecute();
            // FirstOrDefault yields null for an unknown id, or for one not written as a lowercase
            // Guid, and reading conversaci.Asunto below then throws NullReferenceException.
            var conversaci = listaConversaciones.FirstOrDefault(conv => conv.IdConversacion.ToString() == idConversacion);
            // IdConversacion is parsed back from the string rather than copied, and Fecha is not
            // set on the response. Mensajes comes from the stored conversation, so messages added
            // by CrearMensaje show up here.
            return await Task.FromResult(new ObtenerConversacionResponse()
            {
                Asunto = conversaci.Asunto,
                IdConversacion = new Guid(idConversacion),
                IdCreador = conversaci.IdCreador,
                IdGestor = conversaci.IdGestor,
                Mensajes = conversaci.Mensajes,
                NombreTitular = conversaci.NombreTitular,
                Subtema = conversaci.Subtema,
                Tema = conversaci.Tema,
            });
        }

        public async Task<ObtenerDatosMaestrosResponse> ObtenerDatosMaestros()
        {
            await PreExecute();
            // A fixed catalog: appointment types 01 to 03, one subtheme, six themes and the
            // allowed attachment extensions. The seeded appointments and CrearCita use codes from
            // this catalog, so their type and theme codes resolve to labels.
            return await Task.FromResult(new ObtenerDatosMaestrosResponse()
            {
                TipoCitas = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string,string>("01","Telefónica"),
                    new KeyValuePair<string,string>("02","Presencial"),
                    new KeyValuePair<string,string>("03","VideoLlamada")
                },
                SubTemas = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string,string>("011","General")
                },
                Temas = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string,string>("AH/INV","Ahorro e Inversión"),
                    new KeyValuePair<string,string>("CTA/TJ","Cuentas y Tarjetas"),
                    new KeyValuePair<string,string>("FINAN","Financiación"),
                    new KeyValuePair<string,string>("OPER","Operativa"),
                    new KeyValuePair<string,string>("OTROS","Otros"),
                    new KeyValuePair<string,string>("SEGURO","Seguros")
                },
                Extensiones = new List<string>()
                {
                    "tif",
                    "tiff",
                    "txt",
                    "jpg",
                    "jpeg",
                    "gif",
                    "png",
                    "bmp",
                    "pdf",
                    "doc",
                    "docx",
                    "ppt",
                    "pptx",
                    "xls",
                    "xlsx",
                    "xml",
                    "sop"
                }
            });
        }

        public async Task<ObtenerDocumentoResponse> ObtenerDocumento(string idDocumento)
        {
            await PreExecute();
            // idDocumento is not read. Each call returns the same demo file under a fixed name
            // with a new Guid, so the returned id does not match the requested one or any id from
            // ObtenerDocumentos.
            return await Task.FromResult(new ObtenerDocumentoResponse()
            {
                Documento = new Documento()
                {
                    Data = DemoConstants.FicheroDemoBase64,
                    Estado = 1,
                    IdDocumento = Guid.NewGuid(),
                    Nombre = "Documento Demo S"
                }
            });
        }

        public async Task<ObtenerProximaCitaResponse> ObtenerProximaCita(string idCita)
        {
            await PreExecute();

            // SkipWhile drops entries only while they lie in the past, in list order, and stops at
            // the first future one; the remaining entries are then sorted by Fecha. With the
            // seeded list every date is 4 to 20 days ahead, so nothing is skipped and the
            // AddDays(4) appointment comes first.
            var siguienteCita = listaCitas
                    .SkipWhile(cita => cita.Fecha < DateTime.Now)
                    .OrderBy(cita => cita.Fecha).FirstOrDefault();

            // When no appointment is left, the answer falls back to a date seven days from now
            // instead of null. idCita is not read.
            var result = new ObtenerProximaCitaResponse
            {
                FechaProximaCita = siguienteCita?.Fecha ?? DateTime.Now.AddDays(7)

            };
            return await Task.FromResult(result);
        }

        public async Task<ObtenerTipoCitasGestorResponse> ObtenerTiposCitas(ObtenerTipoCitasGestorRequest request)
        {
            // Returns only the 01 and 02 types, without the 03 type listed by
            // ObtenerDatosMaestros. This method does not await PreExecute.
            return new ObtenerTipoCitasGestorResponse()
            {
                TipoCitas = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string,string>("01","Telefónica"),
                    new KeyValuePair<string,string>("02","Presencial"),
                }
            };
        }

        public async Task<ObtenerEstadoGestorResponse> ObtenerEstadoGestor(string idGestor)
        {
            // For any id, the manager is reported as not available, with a fixed email and a demo
            // notice; only idGestor is echoed back. PreExecute is not awaited here.
            return await Task.FromResult(new ObtenerEstadoGestorResponse()
            {
                EstadoGestor = new EstadoGestor()
                {
                    IdGestor = idGestor,
                    EmailGestor = "idGestor@demo.com",
                    Disponibilidad = TipoDisponibilidadEnum.No_disponible,
                    Mensaje = "Recuerda que esta sesión es DEMO y los datos que ves son ficticios"
                }
            });
        }

        public async Task<ObtenerAgendaGestorDiaResponse> ObtenerAgendaGestorDia([Query] ObtenerAgendaGestorDiaRequest request)
        {
            // Nine fixed slots. The request is not read, so every day and every manager show the
            // same slots.
            var listaHuecos = new List<string>
            {
                "10:00",
                "10:30",
                "11:00",
                "12:00",
                "14:00",
                "15:30",
                "16:00",
                "17:00",
                "18:00",
            };

            // The same list object is assigned to both the in-person and the telephone slots.
            var response = new ObtenerAgendaGestorDiaResponse()
            {
                Agenda = new AgendaGestor()
                {
                    HuecosPresenciales = listaHuecos,
                    HuecosTelefonicos = listaHuecos,
                }
            };
            // Unlike most methods, this one builds the response before awaiting PreExecute.
            // Building it reads no shared list, so the order does not change the result.
            await PreExecute();
            return await Task.FromResult(response);
        }

        public async Task<GetVisibleSoloConsultaResponse> ObtenerVisibilidadSoloConsulta()
        {
            // Always returns VisibleSoloConsulta true, building the response before awaiting
            // PreExecute as ObtenerAgendaGestorDia does.
            var response = new GetVisibleSoloConsultaResponse()
            {
                VisibleSoloConsulta = true
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
