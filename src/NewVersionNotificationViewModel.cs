/*
 * View model for a notice that a new version is ready: Text formats the new version into a
 * localized restart message, and the Restart command asks IRestart to restart.
 */
using DeepL.NativeApps.Windows.Texts;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Installer
{
    public class NewVersionNotificationViewModel : ViewModelBase
    {
        readonly IRestart restart;

        public SimpleCommand Restart { get; }

        public string Text { get; }

        public NewVersionNotificationViewModel(IRestart restart, string newVersion)
        {
            this.restart = restart;
            Text = string.Format(Texts.app_new_version_restart, newVersion);
            Restart = new SimpleCommand(RestartExecute);
        }

        void RestartExecute()
        {
            restart.Restart();
        }
    }
}
