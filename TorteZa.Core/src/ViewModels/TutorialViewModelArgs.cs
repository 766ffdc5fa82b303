/*
 * Carries the tutorial type, its section content and a version string into TutorialViewModel.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class TutorialViewModelArgs
    {
        public string Type { get; set; }

        public TutorialSeccion Tutorial { get; set; }
        
        public string Version { get; set; }
    }
