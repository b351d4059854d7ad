namespace DeepL.ViewModels.Installer
{
    class AssemblyInfo
    {
    }
}
