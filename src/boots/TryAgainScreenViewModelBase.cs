/*
 * Menu screen view model that adds nothing to MenuScreenViewModel; its Bind only defers to the
 * inherited binding.
 */
namespace boots
{
	[DiagramInfo("PussInBoots")]
	public class TryAgainScreenViewModelBase : MenuScreenViewModel
	{
		public TryAgainScreenViewModelBase(TryAgainScreenControllerBase controller, bool initialize = true)
			: base(controller, initialize)
		{
		}
		public TryAgainScreenViewModelBase()
		{
		}
		public override void Bind()
		{
			base.Bind();
		}
	}
}
