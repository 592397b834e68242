/*
 * Backs the disclaimer page with a view model that adds nothing beyond what BaseViewModel
 * provides.
 */
namespace SuperDad.ViewModels
{
    #region Reference
    #endregion

    #region DisclaimerViewModel

    /// <summary>
    /// Disclaimer page view model.
    /// </summary>
    public class DisclaimerViewModel : BaseViewModel
    {
        #region Constructors
        public DisclaimerViewModel()
        {

        }
        #endregion
    }
    #endregion
}
