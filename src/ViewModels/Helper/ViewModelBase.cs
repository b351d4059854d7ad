/*
 * Declares an empty abstract base class for view models.
 */
namespace DeepL.ViewModels.Helper
{
    public abstract class ViewModelBase
    {
    }
}
