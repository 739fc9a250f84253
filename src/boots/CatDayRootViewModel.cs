using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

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

        public CatDayRootViewModel() {
        }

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


        protected override void WireCommands(Controller controller) {
            CatDayRootControllerBase castController = controller as CatDayRootControllerBase;
            this.Reset = new CommandWithSender<CatDayRootViewModel>(this, (Action<CatDayRootViewModel>)castController.Reset);
            this.Win = new CommandWithSender<CatDayRootViewModel>(this, (Action<CatDayRootViewModel>)castController.Win);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            if (stream.DeepSerialize) {
                stream.SerializeArray<CatDayMenuItemViewModel>("MenuItems",this.MenuItems);
            }
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            if (stream.DeepSerialize) {
                this.MenuItems.Clear();
                this.MenuItems.AddRange(stream.DeserializeObjectArray<CatDayMenuItemViewModel>("MenuItems"));
            }
        }

        public override void Unbind() {
            base.Unbind();
            this._MenuItemsProperty.CollectionChanged -= MenuItemsCollectionChanged;
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._MenuItemsProperty, true, true, false, false);
            listedAs0.Add(itemAs0);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Reset", this.Reset);
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("Win", this.Win);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
        }

        /// <summary>
        /// Gives each added CatDayMenuItem this view model as its parent. A Remove or a Clear carries no
        /// new items.
        /// </summary>
        protected override void MenuItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
            if (args.NewItems == null) return;
            foreach (var item in args.NewItems.OfType<CatDayMenuItemViewModel>()) {
                item.ParentCatDayRoot = this;
            }
        }
    }
}
