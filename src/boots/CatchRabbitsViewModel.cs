/*
 * Typed access to the rabbit game's counters, state, collections and commands, plus the computed
 * rules the base class asks for. Each Compute method derives its result only from values on this
 * view model: Bubbles, Caught, RabbitsSeen, the Rabbits collection and State. None of them changes
 * anything, and nothing here calls Win or Louse when a rule turns true. WireCommands builds all
 * six commands from the controller, each with this game as sender.
 */
using System;
using System.Collections.Generic;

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

        public virtual int Caught {
            get {
                return this._CaughtProperty.Value;
            }
            set {
                this._CaughtProperty.Value = value;
            }
        }

        /// <summary>
        /// ComputeBubblesUsedUp reads this value.
        /// </summary>
        public virtual int Bubbles {
            get {
                return this._BubblesProperty.Value;
            }
            set {
                this._BubblesProperty.Value = value;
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

        /// <summary>
        /// ComputeTooManyRabbitsEscaped compares this count, not Caught, against five.
        /// </summary>
        public virtual int RabbitsSeen {
            get {
                return this._RabbitsSeenProperty.Value;
            }
            set {
                this._RabbitsSeenProperty.Value = value;
            }
        }

        /// <summary>
        /// Only stored here; no computation in this class reads it.
        /// </summary>
        public virtual float SpeedOfNextSpawn {
            get {
                return this._SpeedOfNextSpawnProperty.Value;
            }
            set {
                this._SpeedOfNextSpawnProperty.Value = value;
            }
        }

        /// <summary>
        /// BubblesUsedUp has both its property object and a settable value, while
        /// EnoughRabbitsCaught and TooManyRabbitsEscaped expose their property objects only.
        /// </summary>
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

        public virtual P<bool> EnoughRabbitsCaughtProperty {
            get {
                return this._EnoughRabbitsCaughtProperty;
            }
        }

        public virtual P<bool> TooManyRabbitsEscapedProperty {
            get {
                return this._TooManyRabbitsEscapedProperty;
            }
        }

        /// <summary>
        /// The same collection object the base holds; its count is what ComputeRabbitsOnScreen
        /// returns.
        /// </summary>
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
            // Uses <= rather than ==, so a count pushed past zero still counts as used up: Bubbles
            // 1 gives false, while 0 and -1 give true.
            return this.Bubbles <= 0;
        }

        /// <summary>
        /// Nothing is stored: a field with three rabbits gives 3, an empty one gives 0.
        /// </summary>
        public override int ComputeRabbitsOnScreen() {
            return this.Rabbits.Count;
        }

        /// <summary>
        /// Yields only _RabbitsProperty, naming that collection as the single input of
        /// RabbitsOnScreen.
        /// </summary>
        public override IEnumerable<IObservableProperty> GetRabbitsOnScreenDependents() {
            yield return this._RabbitsProperty;
        }

        /// <summary>
        /// Five rabbits caught win the round; a round has seven bubbles.
        /// </summary>
        public override bool ComputeEnoughRabbitsCaught() {
            // Caught 4 gives false, 5 or more gives true.
            return this.Caught >= 5;
        }

        /// <summary>
        /// Five rabbits that got away lose the round.
        /// </summary>
        public override bool ComputeTooManyRabbitsEscaped() {
            // Caught plays no part here: RabbitsSeen 5 gives true whatever Caught is.
            return this.RabbitsSeen >= 5;
        }

        /// <summary>
        /// True only while State holds a MenuOpen instance; any other state, or a null State, gives
        /// false.
        /// </summary>
        public override bool ComputeGamePaused() {
            return this.State is MenuOpen;
        }

        /// <summary>
        /// The cast uses as, so a controller not derived from CatchRabbitsControllerBase gives null
        /// and the first command line throws NullReferenceException.
        /// </summary>
        protected override void WireCommands(Controller controller) {
            CatchRabbitsControllerBase castController = controller as CatchRabbitsControllerBase;
            this.Win = new CommandWithSender<CatchRabbitsViewModel>(this, castController.Win);
            this.Louse = new CommandWithSender<CatchRabbitsViewModel>(this, castController.Louse);
            this.Play = new CommandWithSender<CatchRabbitsViewModel>(this, castController.Play);
            this.Reset = new CommandWithSender<CatchRabbitsViewModel>(this, castController.Reset);
            this.PauseGame = new CommandWithSender<CatchRabbitsViewModel>(this, castController.PauseGame);
            this.Spawn = new CommandWithSender<CatchRabbitsViewModel>(this, castController.Spawn);
        }
    }
}
