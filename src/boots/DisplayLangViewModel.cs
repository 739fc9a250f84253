/*
 * Holds the selected display language as a Lang enum property and exposes no commands. The
 * language is persisted as an int. It is listed with the third ViewModelPropertyInfo flag set, the
 * same flag that the enum properties Direction and Language have set.
 */
using UnityEngine;
using System.Collections.Generic;

namespace boots
{
    public class DisplayLangViewModel : DisplayLangViewModelBase
    {

        public DisplayLangViewModel(DisplayLangControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public DisplayLangViewModel() {
        }

        public virtual P<Lang> selectedLangProperty {
            get {
                return this._selectedLangProperty;
            }
        }

        public virtual Lang selectedLang {
            get {
                return this._selectedLangProperty.Value;
            }
            set {
                this._selectedLangProperty.Value = value;
            }
        }


        /// <summary>
        /// Left empty and without a base call, so no commands are created for this view model.
        /// </summary>
        protected override void WireCommands(Controller controller) {
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // Stores the enum as its int value: a Lang member whose underlying value is 1 is
            // written as 1, so changing member values changes what saved data means.
            stream.SerializeInt("selectedLang",((int)(this.selectedLang)));
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.selectedLang = ((Lang)(stream.DeserializeInt("selectedLang")));
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._selectedLangProperty, false, false, true, false));
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
        }
    }
}
