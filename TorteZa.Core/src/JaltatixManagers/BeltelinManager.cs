/*
 * Tracks which help tutorials the user has already seen by saving one settings object to a text
 * file through a file service resolved from the MvvmCross container on each call. Disabling
 * tutorials writes a record that turns them off, which makes every key count as read. Marking a
 * key adds it to the record at most once.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.Services;
using MvvmCross;
using System.Collections.Generic;
using System.Net.Security;


namespace TorteZa.Core.JaltatixManagers
{
    public class BeltelinManager : IBeltelinManager
    {
        /// <summary>
        /// Overwrites any existing record, so keys marked as read earlier are discarded.
        /// </summary>
        public void DeshabilitarTutoriales()
        {
            Mvx.IoCProvider.Resolve<IFileService>().WriteTextFile<ConfiguracionTutorialesBeltelin>("beltelin_tutoriales_seccion_leidos.txt", new ConfiguracionTutorialesBeltelin() { Habilitado = false, TutorialesKeysLeidas = [] });
        }

        /// <summary>
        /// Returns false while no file exists yet, and true for any key once tutorials are
        /// disabled.
        /// </summary>
        public bool AyudaLeida(string tutorialKey)
        {
            var _fileService = Mvx.IoCProvider.Resolve<IFileService>();

            if (_fileService.Exists("beltelin_tutoriales_seccion_leidos.txt", isPrivateFile: false))
            {
                var config = _fileService.ReadTextFile<ConfiguracionTutorialesBeltelin>("beltelin_tutoriales_seccion_leidos.txt");

                if (!config.Habilitado)
                    return true;

                return config.TutorialesKeysLeidas.Contains(tutorialKey);
            }

            return false;
        }

        public void MarcarAyudaComoLeido(string tutorialKey)
        {
            var _fileService = Mvx.IoCProvider.Resolve<IFileService>();

            if (_fileService.Exists("beltelin_tutoriales_seccion_leidos.txt", isPrivateFile: false))
            {
                var config = _fileService.ReadTextFile<ConfiguracionTutorialesBeltelin>("beltelin_tutoriales_seccion_leidos.txt");

                // Skips the write when the key is already stored, so the list holds no duplicates.
                if (!config.TutorialesKeysLeidas.Contains(tutorialKey))
                {
                    config.TutorialesKeysLeidas.Add(tutorialKey);
                    _fileService.WriteTextFile("beltelin_tutoriales_seccion_leidos.txt", config);
                }
            }
            else
            {
                // The first mark creates the file, with Habilitado left at its default of true.
                _fileService.WriteTextFile("beltelin_tutoriales_seccion_leidos.txt", new ConfiguracionTutorialesBeltelin() { TutorialesKeysLeidas = [tutorialKey] });
            }
        }

        private class ConfiguracionTutorialesBeltelin
        {
            public bool Habilitado { get; set; } = true;
            public List<string> TutorialesKeysLeidas { get; set; } = [];
        }
    }
}
