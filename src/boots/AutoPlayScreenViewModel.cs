using UnityEngine;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// Adds no properties or commands of its own. Every override only defers to the base, so saved
    /// data and bindings are exactly those of AutoPlayScreenViewModelBase.
    /// </summary>
    public class AutoPlayScreenViewModel : AutoPlayScreenViewModelBase
    {

        public AutoPlayScreenViewModel(AutoPlayScreenControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public AutoPlayScreenViewModel() {
        }

        protected override void WireCommands(Controller controller) {
            base.WireCommands(controller);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
        }
    }
}
