/*
 * Declares the one call that restarts the application.
 */
namespace DeepL.ViewModels.Helper
{
    public interface IRestart
    {
        void Restart();
    }
}
