using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// View model for one item of the cat's-day menu: its Pressed flag and the Reset command.
    /// </summary>
    public class CatDayMenuItemViewModel : CatDayMenuItemViewModelBase
    {

        private CatDayRootViewModel _ParentCatDayRoot;

        public CatDayMenuItemViewModel(CatDayMenuItemControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatDayMenuItemViewModel() {
        }

        public virtual P<bool> PressedProperty {
            get {
                return this._PressedProperty;
            }
        }

        public virtual bool Pressed {
            get {
                return this._PressedProperty.Value;
            }
            set {
                this._PressedProperty.Value = value;
            }
        }

        public virtual CommandWithSender<CatDayMenuItemViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
            }
        }

        public virtual CatDayRootViewModel ParentCatDayRoot {
            get {
                return this._ParentCatDayRoot;
            }
            set {
                this._ParentCatDayRoot = value;
            }
        }


        protected override void WireCommands(Controller controller) {
            CatDayMenuItemControllerBase castController = controller as CatDayMenuItemControllerBase;
            this.Reset = new CommandWithSender<CatDayMenuItemViewModel>(this, (Action<CatDayMenuItemViewModel>)castController.Reset);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeBool("Pressed",this.Pressed);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.Pressed = stream.DeserializeBool("Pressed");
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._PressedProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Reset", this.Reset);
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
        }
    }
}
