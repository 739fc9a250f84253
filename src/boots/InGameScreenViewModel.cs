/*
 * View model for the in-game screen with no members of its own. Every override defers entirely to
 * InGameScreenViewModelBase, so wiring, serialization, teardown and the listings all come from the
 * base.
 */
using UnityEngine;
using System.Collections.Generic;

namespace boots
{
    public class InGameScreenViewModel : InGameScreenViewModelBase
    {

        /// <summary>
        /// Forwards the controller and the initialize flag unchanged to the base constructor.
        /// </summary>
        public InGameScreenViewModel(InGameScreenControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public InGameScreenViewModel() {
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
