/*
 * Typed access to the page's menu item collection and its Reset and Win commands; WireCommands
 * builds both commands from the controller it is given, with this root as their sender.
 */
using System;

namespace boots
{
    /// <summary>
    /// View model for the cat's-day page: the MenuItems collection and the Reset and Win commands.
    /// </summary>
    public class CatDayRootViewModel : CatDayRootViewModelBase
    {
        public CatDayRootViewModel(CatDayRootControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        /// <summary>
        /// Returns the base-class collection object itself, not a copy, so items added or removed
        /// through it change the view model's own list.
        /// </summary>
        public virtual ModelCollection<CatDayMenuItemViewModel> MenuItems {
            get {
                return this._MenuItemsProperty;
            }
        }

        public virtual CommandWithSender<CatDayRootViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
            }
        }

        public virtual CommandWithSender<CatDayRootViewModel> Win {
            get {
                return this._Win;
            }
            set {
                this._Win = value;
            }
        }

        /// <summary>
        /// Cast with as: any controller not derived from CatDayRootControllerBase gives null, and
        /// the next line throws NullReferenceException.
        /// </summary>
        protected override void WireCommands(Controller controller) {
            CatDayRootControllerBase castController = controller as CatDayRootControllerBase;
            this.Reset = new CommandWithSender<CatDayRootViewModel>(this, castController.Reset);
            this.Win = new CommandWithSender<CatDayRootViewModel>(this, castController.Win);
        }
    }
}
