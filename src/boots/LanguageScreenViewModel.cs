/*
 * Holds the language screen settings, a Lang enum and an AutoPlay flag, and adds no commands;
 * WireCommands and FillCommands only defer to the base. Both values are persisted after the base
 * data, with the language stored as an int. Both are listed as properties, and the third flag is
 * set only on the enum.
 */
using UnityEngine;
using System.Collections.Generic;

namespace boots
{
    public class LanguageScreenViewModel : LanguageScreenViewModelBase
    {

        public LanguageScreenViewModel(LanguageScreenControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public LanguageScreenViewModel() {
        }

        public virtual P<Lang> LanguageProperty {
            get {
                return this._LanguageProperty;
            }
        }

        /// <summary>
        /// Shares its property object with LanguageProperty, so a value set here is the one bound
        /// code reads through that property.
        /// </summary>
        public virtual Lang Language {
            get {
                return this._LanguageProperty.Value;
            }
            set {
                this._LanguageProperty.Value = value;
            }
        }

        public virtual P<bool> AutoPlayProperty {
            get {
                return this._AutoPlayProperty;
            }
        }

        public virtual bool AutoPlay {
            get {
                return this._AutoPlayProperty.Value;
            }
            set {
                this._AutoPlayProperty.Value = value;
            }
        }


        protected override void WireCommands(Controller controller) {
            base.WireCommands(controller);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            // Language is written as its int value and cast back on Read. An int with no matching
            // Lang member becomes an unnamed enum value rather than raising an error.
            stream.SerializeInt("Language",((int)(this.Language)));
            stream.SerializeBool("AutoPlay",this.AutoPlay);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.Language = ((Lang)(stream.DeserializeInt("Language")));
            this.AutoPlay = stream.DeserializeBool("AutoPlay");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            list.Add(new ViewModelPropertyInfo(this._LanguageProperty, false, false, true, false));
            list.Add(new ViewModelPropertyInfo(this._AutoPlayProperty, false, false, false, false));
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
        }
    }
}
