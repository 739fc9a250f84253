/*
 * Typed access to one menu item's Pressed value and Reset command, both kept in base-class fields;
 * WireCommands builds Reset from the controller it is given.
 */
using System;

namespace boots
{
    /// <summary>
    /// View model for one item of the cat's-day menu: its Pressed flag and the Reset command.
    /// </summary>
    public class CatDayMenuItemViewModel : CatDayMenuItemViewModelBase
    {
        public CatDayMenuItemViewModel(CatDayMenuItemControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        /// <summary>
        /// Returns the property object, not only its value, for code that needs the property
        /// itself.
        /// </summary>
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

        /// <summary>
        /// A controller of another type casts to null through as, and reading castController.Reset
        /// then throws; the built command carries this item as sender.
        /// </summary>
        protected override void WireCommands(Controller controller) {
            CatDayMenuItemControllerBase castController = controller as CatDayMenuItemControllerBase;
            this.Reset = new CommandWithSender<CatDayMenuItemViewModel>(this, castController.Reset);
        }
    }
}
