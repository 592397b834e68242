/*
 * Empty view model that adds nothing beyond BaseViewModel.
 */
namespace SuperDad.ViewModels
{
    public class AddBabyNameViewModel : BaseViewModel
    {
        public AddBabyNameViewModel()
        {
        }
    }
}
