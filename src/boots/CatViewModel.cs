using UnityEngine;
using System;
using System.Collections.Generic;

namespace boots
{
    /// <summary>
    /// View model for one cat of the find-the-cats page. Its CatState machine walks on Walk, sings when
    /// AllCatsFound turns true and goes back to Idle on Reset; the commands forward to the controller with
    /// this cat as sender.
    /// </summary>
    public class CatViewModel : CatViewModelBase
    {

        private MasterCatViewModel _ParentMasterCat;

        public CatViewModel(CatControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatViewModel() {
        }

        public virtual P<bool> playedProperty {
            get {
                return this._playedProperty;
            }
        }

        public virtual bool played {
            get {
                return this._playedProperty.Value;
            }
            set {
                this._playedProperty.Value = value;
            }
        }

        public virtual P<bool> AllCatsFoundProperty {
            get {
                return this._AllCatsFoundProperty;
            }
        }

        public virtual bool AllCatsFound {
            get {
                return this._AllCatsFoundProperty.Value;
            }
            set {
                this._AllCatsFoundProperty.Value = value;
            }
        }

        public virtual CatState StateProperty {
            get {
                return this._StateProperty;
            }
        }

        public virtual Invert.StateMachine.State State {
            get {
                return this._StateProperty.Value;
            }
            set {
                this._StateProperty.Value = value;
            }
        }

        public virtual CommandWithSender<CatViewModel> Walk {
            get {
                return this._Walk;
            }
            set {
                this._Walk = value;
            }
        }

        public virtual CommandWithSender<CatViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
            }
        }

        public virtual CommandWithSender<CatViewModel> WalkFinished {
            get {
                return this._WalkFinished;
            }
            set {
                this._WalkFinished = value;
            }
        }

        public virtual MasterCatViewModel ParentMasterCat {
            get {
                return this._ParentMasterCat;
            }
            set {
                this._ParentMasterCat = value;
            }
        }


        protected override void WireCommands(Controller controller) {
            CatControllerBase castController = controller as CatControllerBase;
            this.Walk = new CommandWithSender<CatViewModel>(this, (Action<CatViewModel>)castController.Walk);
            this.Reset = new CommandWithSender<CatViewModel>(this, (Action<CatViewModel>)castController.Reset);
            this.WalkFinished = new CommandWithSender<CatViewModel>(this, (Action<CatViewModel>)castController.WalkFinished);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeBool("played",this.played);
            stream.SerializeBool("AllCatsFound",this.AllCatsFound);
            stream.SerializeString("State",this.State.Name);
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.played = stream.DeserializeBool("played");
            this.AllCatsFound = stream.DeserializeBool("AllCatsFound");
            this._StateProperty.SetState(stream.DeserializeString("State"));
        }

        public override void Unbind() {
            base.Unbind();
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._playedProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._AllCatsFoundProperty, false, false, false, false);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs2 = list;
            ViewModelPropertyInfo itemAs2 = new ViewModelPropertyInfo(this._StateProperty, false, false, false, false);
            listedAs2.Add(itemAs2);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Walk", this.Walk);
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("Reset", this.Reset);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs2 = list;
            ViewModelCommandInfo itemAs2 = new ViewModelCommandInfo("WalkFinished", this.WalkFinished);
            itemAs2.ParameterType = typeof(void);
            listedAs2.Add(itemAs2);
        }
    }
}
