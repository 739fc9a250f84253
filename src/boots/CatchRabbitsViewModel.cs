using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace boots
{
    /// <summary>
    /// View model for the rabbit-catching game: the counters, the GameState machine, the rules computed
    /// from them, the rabbits on the field and the spawn points; the six commands forward to the
    /// controller with this game as sender.
    /// </summary>
    public class CatchRabbitsViewModel : CatchRabbitsViewModelBase
    {

        public CatchRabbitsViewModel(CatchRabbitsControllerBase controller, bool initialize = true) : 
                base(controller, initialize) {
        }

        public CatchRabbitsViewModel() {
        }

        public virtual P<int> CaughtProperty {
            get {
                return this._CaughtProperty;
            }
        }

        public virtual int Caught {
            get {
                return this._CaughtProperty.Value;
            }
            set {
                this._CaughtProperty.Value = value;
            }
        }

        public virtual P<int> BubblesProperty {
            get {
                return this._BubblesProperty;
            }
        }

        public virtual int Bubbles {
            get {
                return this._BubblesProperty.Value;
            }
            set {
                this._BubblesProperty.Value = value;
            }
        }

        public virtual GameState StateProperty {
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

        public virtual P<int> RabbitsSeenProperty {
            get {
                return this._RabbitsSeenProperty;
            }
        }

        public virtual int RabbitsSeen {
            get {
                return this._RabbitsSeenProperty.Value;
            }
            set {
                this._RabbitsSeenProperty.Value = value;
            }
        }

        public virtual P<float> SpeedOfNextSpawnProperty {
            get {
                return this._SpeedOfNextSpawnProperty;
            }
        }

        public virtual float SpeedOfNextSpawn {
            get {
                return this._SpeedOfNextSpawnProperty.Value;
            }
            set {
                this._SpeedOfNextSpawnProperty.Value = value;
            }
        }

        public virtual P<bool> BubblesUsedUpProperty {
            get {
                return this._BubblesUsedUpProperty;
            }
        }

        public virtual bool BubblesUsedUp {
            get {
                return this._BubblesUsedUpProperty.Value;
            }
            set {
                this._BubblesUsedUpProperty.Value = value;
            }
        }

        public virtual P<int> RabbitsOnScreenProperty {
            get {
                return this._RabbitsOnScreenProperty;
            }
        }

        public virtual int RabbitsOnScreen {
            get {
                return this._RabbitsOnScreenProperty.Value;
            }
            set {
                this._RabbitsOnScreenProperty.Value = value;
            }
        }

        public virtual P<bool> EnoughRabbitsCaughtProperty {
            get {
                return this._EnoughRabbitsCaughtProperty;
            }
        }

        public virtual bool EnoughRabbitsCaught {
            get {
                return this._EnoughRabbitsCaughtProperty.Value;
            }
            set {
                this._EnoughRabbitsCaughtProperty.Value = value;
            }
        }

        public virtual P<bool> TooManyRabbitsEscapedProperty {
            get {
                return this._TooManyRabbitsEscapedProperty;
            }
        }

        public virtual bool TooManyRabbitsEscaped {
            get {
                return this._TooManyRabbitsEscapedProperty.Value;
            }
            set {
                this._TooManyRabbitsEscapedProperty.Value = value;
            }
        }

        public virtual P<bool> GamePausedProperty {
            get {
                return this._GamePausedProperty;
            }
        }

        public virtual bool GamePaused {
            get {
                return this._GamePausedProperty.Value;
            }
            set {
                this._GamePausedProperty.Value = value;
            }
        }

        public virtual ModelCollection<CatchableViewModel> Rabbits {
            get {
                return this._RabbitsProperty;
            }
        }

        public virtual ModelCollection<CatchableSpawnPointViewModel> SpawnPoints {
            get {
                return this._SpawnPointsProperty;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> Win {
            get {
                return this._Win;
            }
            set {
                this._Win = value;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> Louse {
            get {
                return this._Louse;
            }
            set {
                this._Louse = value;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> Play {
            get {
                return this._Play;
            }
            set {
                this._Play = value;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> Reset {
            get {
                return this._Reset;
            }
            set {
                this._Reset = value;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> PauseGame {
            get {
                return this._PauseGame;
            }
            set {
                this._PauseGame = value;
            }
        }

        public virtual CommandWithSender<CatchRabbitsViewModel> Spawn {
            get {
                return this._Spawn;
            }
            set {
                this._Spawn = value;
            }
        }

        /// <summary>
        /// The round is lost once the last bubble is spent.
        /// </summary>
        public override bool ComputeBubblesUsedUp() {
            return this.Bubbles <= 0;
        }

        public override int ComputeRabbitsOnScreen() {
            return this.Rabbits.Count;
        }

        public override IEnumerable<IObservableProperty> GetRabbitsOnScreenDependents() {
            yield return this._RabbitsProperty;
        }

        /// <summary>
        /// Five rabbits caught win the round; a round has seven bubbles.
        /// </summary>
        public override bool ComputeEnoughRabbitsCaught() {
            return this.Caught >= 5;
        }

        /// <summary>
        /// Five rabbits that got away lose the round.
        /// </summary>
        public override bool ComputeTooManyRabbitsEscaped() {
            return this.RabbitsSeen >= 5;
        }

        public override bool ComputeGamePaused() {
            return this.State is MenuOpen;
        }

        protected override void WireCommands(Controller controller) {
            CatchRabbitsControllerBase castController = controller as CatchRabbitsControllerBase;
            this.Win = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.Win);
            this.Louse = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.Louse);
            this.Play = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.Play);
            this.Reset = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.Reset);
            this.PauseGame = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.PauseGame);
            this.Spawn = new CommandWithSender<CatchRabbitsViewModel>(this, (Action<CatchRabbitsViewModel>)castController.Spawn);
        }

        public override void Write(ISerializerStream stream) {
            base.Write(stream);
            stream.SerializeInt("Caught",this.Caught);
            stream.SerializeInt("Bubbles",this.Bubbles);
            stream.SerializeString("State",this.State.Name);
            stream.SerializeInt("RabbitsSeen",this.RabbitsSeen);
            stream.SerializeFloat("SpeedOfNextSpawn",this.SpeedOfNextSpawn);
            if (stream.DeepSerialize) {
                stream.SerializeArray<CatchableViewModel>("Rabbits",this.Rabbits);
            }
            if (stream.DeepSerialize) {
                stream.SerializeArray<CatchableSpawnPointViewModel>("SpawnPoints",this.SpawnPoints);
            }
        }

        public override void Read(ISerializerStream stream) {
            base.Read(stream);
            this.Caught = stream.DeserializeInt("Caught");
            this.Bubbles = stream.DeserializeInt("Bubbles");
            this._StateProperty.SetState(stream.DeserializeString("State"));
            this.RabbitsSeen = stream.DeserializeInt("RabbitsSeen");
            this.SpeedOfNextSpawn = stream.DeserializeFloat("SpeedOfNextSpawn");
            if (stream.DeepSerialize) {
                this.Rabbits.Clear();
                this.Rabbits.AddRange(stream.DeserializeObjectArray<CatchableViewModel>("Rabbits"));
            }
            if (stream.DeepSerialize) {
                this.SpawnPoints.Clear();
                this.SpawnPoints.AddRange(stream.DeserializeObjectArray<CatchableSpawnPointViewModel>("SpawnPoints"));
            }
        }

        public override void Unbind() {
            base.Unbind();
            this._RabbitsProperty.CollectionChanged -= RabbitsCollectionChanged;
            this._SpawnPointsProperty.CollectionChanged -= SpawnPointsCollectionChanged;
        }

        protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
            base.FillProperties(list);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs0 = list;
            ViewModelPropertyInfo itemAs0 = new ViewModelPropertyInfo(this._CaughtProperty, false, false, false, false);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs1 = list;
            ViewModelPropertyInfo itemAs1 = new ViewModelPropertyInfo(this._BubblesProperty, false, false, false, false);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs2 = list;
            ViewModelPropertyInfo itemAs2 = new ViewModelPropertyInfo(this._StateProperty, false, false, false, false);
            listedAs2.Add(itemAs2);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs3 = list;
            ViewModelPropertyInfo itemAs3 = new ViewModelPropertyInfo(this._RabbitsSeenProperty, false, false, false, false);
            listedAs3.Add(itemAs3);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs4 = list;
            ViewModelPropertyInfo itemAs4 = new ViewModelPropertyInfo(this._SpeedOfNextSpawnProperty, false, false, false, false);
            listedAs4.Add(itemAs4);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs5 = list;
            ViewModelPropertyInfo itemAs5 = new ViewModelPropertyInfo(this._BubblesUsedUpProperty, false, false, false, true);
            listedAs5.Add(itemAs5);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs6 = list;
            ViewModelPropertyInfo itemAs6 = new ViewModelPropertyInfo(this._RabbitsOnScreenProperty, false, false, false, true);
            listedAs6.Add(itemAs6);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs7 = list;
            ViewModelPropertyInfo itemAs7 = new ViewModelPropertyInfo(this._EnoughRabbitsCaughtProperty, false, false, false, true);
            listedAs7.Add(itemAs7);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs8 = list;
            ViewModelPropertyInfo itemAs8 = new ViewModelPropertyInfo(this._TooManyRabbitsEscapedProperty, false, false, false, true);
            listedAs8.Add(itemAs8);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs9 = list;
            ViewModelPropertyInfo itemAs9 = new ViewModelPropertyInfo(this._GamePausedProperty, false, false, false, true);
            listedAs9.Add(itemAs9);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs10 = list;
            ViewModelPropertyInfo itemAs10 = new ViewModelPropertyInfo(this._RabbitsProperty, true, true, false, false);
            listedAs10.Add(itemAs10);
            System.Collections.Generic.List<ViewModelPropertyInfo> listedAs11 = list;
            ViewModelPropertyInfo itemAs11 = new ViewModelPropertyInfo(this._SpawnPointsProperty, true, true, false, false);
            listedAs11.Add(itemAs11);
        }

        protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
            base.FillCommands(list);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs0 = list;
            ViewModelCommandInfo itemAs0 = new ViewModelCommandInfo("Win", this.Win);
            itemAs0.ParameterType = typeof(void);
            listedAs0.Add(itemAs0);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs1 = list;
            ViewModelCommandInfo itemAs1 = new ViewModelCommandInfo("Louse", this.Louse);
            itemAs1.ParameterType = typeof(void);
            listedAs1.Add(itemAs1);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs2 = list;
            ViewModelCommandInfo itemAs2 = new ViewModelCommandInfo("Play", this.Play);
            itemAs2.ParameterType = typeof(void);
            listedAs2.Add(itemAs2);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs3 = list;
            ViewModelCommandInfo itemAs3 = new ViewModelCommandInfo("Reset", this.Reset);
            itemAs3.ParameterType = typeof(void);
            listedAs3.Add(itemAs3);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs4 = list;
            ViewModelCommandInfo itemAs4 = new ViewModelCommandInfo("PauseGame", this.PauseGame);
            itemAs4.ParameterType = typeof(void);
            listedAs4.Add(itemAs4);
            System.Collections.Generic.List<ViewModelCommandInfo> listedAs5 = list;
            ViewModelCommandInfo itemAs5 = new ViewModelCommandInfo("Spawn", this.Spawn);
            itemAs5.ParameterType = typeof(void);
            listedAs5.Add(itemAs5);
        }

        /// <summary>
        /// Gives each added Catchable this view model as its parent. A Remove or a Clear carries no
        /// new items.
        /// </summary>
        protected override void RabbitsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
            if (args.NewItems == null) return;
            foreach (var item in args.NewItems.OfType<CatchableViewModel>()) {
                item.ParentCatchRabbits = this;
            }
        }

        /// <summary>
        /// Gives each added CatchableSpawnPoint this view model as its parent. A Remove or a Clear carries no
        /// new items.
        /// </summary>
        protected override void SpawnPointsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
            if (args.NewItems == null) return;
            foreach (var item in args.NewItems.OfType<CatchableSpawnPointViewModel>()) {
                item.ParentCatchRabbits = this;
            }
        }
    }
}
