namespace boots
{
    /// <summary>
    /// Adds no properties or commands of its own: its bindings are those of AutoPlayScreenViewModelBase.
    /// </summary>
    public class AutoPlayScreenViewModel : AutoPlayScreenViewModelBase
    {
        public AutoPlayScreenViewModel(AutoPlayScreenControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }
    }
}
