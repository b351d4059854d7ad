using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Example")]

namespace DeepL.ViewModels.Installer
{
    class AssemblyInfo
    {
    }
}
