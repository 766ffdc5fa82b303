/*
 * Remembers whether the welcome tutorial has been seen, using a boolean stored in a text file
 * through the file service.
 */
using System;
using TorteZa.Core.Services;

namespace TorteZa.Core.JaltatixManagers
{
    public class TutorialManager : ITutorialManager, IDisposable
    {
        private readonly IFileService _fileService;

        public TutorialManager(IFileService fileService)
        {
            _fileService = fileService;
        }

        public void Dispose()
        {
        }

        public bool MostrarBienvenidaBeltelin()
        {
            var archivo = "beltelin_bienvenida_tutorial_leido.txt";
            // A missing file means the tutorial was never marked, so it is shown.
            if (!_fileService.Exists(archivo, false))
            {
                return true;
            }
            // A stored true means it was seen, so the result is inverted.
            return !_fileService.ReadTextFile<bool>(archivo);
        }

        public void MarcarBienvenidaBeltelinComoVisto()
        {
            var archivo = "beltelin_bienvenida_tutorial_leido.txt";
            // Writes true to the same file name that MostrarBienvenidaBeltelin reads, so it
            // returns false from then on.
            _fileService.WriteTextFile(archivo, true);
        }


    }
}
