/*
 * Typed access to one cat's values, its state and its three commands, all kept in base-class
 * fields. Each value property reads and writes the matching _...Property.Value; ParentMasterCat
 * alone is a plain field of this class. WireCommands builds Walk, Reset and WalkFinished from the
 * controller, each with this cat as sender.
 */
using System;

namespace boots
{
    /// <summary>
    /// View model for one cat of the find-the-cats page. Its CatState machine walks on Walk, sings when
    /// AllCatsFound turns true and goes back to Idle on Reset; the commands forward to the controller with
    /// this cat as sender.
    /// </summary>
    public class CatViewModel : CatViewModelBase
    {
        /// <summary>
        /// A plain reference, not an observable property, so setting ParentMasterCat only stores
        /// it; nothing else in this class reacts.
        /// </summary>
        private MasterCatViewModel _ParentMasterCat;

        public CatViewModel(CatControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        /// <summary>
        /// Only played hands out its property object here; AllCatsFound and State expose their
        /// values alone.
        /// </summary>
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

        public virtual bool AllCatsFound {
            get {
                return this._AllCatsFoundProperty.Value;
            }
            set {
                this._AllCatsFoundProperty.Value = value;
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

        /// <summary>
        /// WalkFinished is a command like Walk and Reset, not a trigger of the state machine; what
        /// it does is up to the controller's method.
        /// </summary>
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

        /// <summary>
        /// The cast uses as, so a controller that is not a CatControllerBase gives null and the
        /// first command line throws NullReferenceException.
        /// </summary>
        protected override void WireCommands(Controller controller) {
            CatControllerBase castController = controller as CatControllerBase;
            this.Walk = new CommandWithSender<CatViewModel>(this, castController.Walk);
            this.Reset = new CommandWithSender<CatViewModel>(this, castController.Reset);
            this.WalkFinished = new CommandWithSender<CatViewModel>(this, castController.WalkFinished);
        }
    }
}
