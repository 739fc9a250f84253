/*
 * Runs the rabbit-catching round. Property flags trigger Win or Louse. A one-second interval
 * spawns rabbits while the round is Playing, and it is torn down when the menu opens. Win and
 * Louse each clear the field and stop spawning. They also schedule a try-again screen whose
 * callback calls Reset, which restores the counters and hides the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

namespace boots{
    public class CatchRabbitsController :  CatchRabbitsControllerBase
    {
        /// <summary>
        /// Holds the current spawn interval subscription. SetupSpawnCycle replaces it, and opening
        /// the menu or scheduling a try-again disposes it.
        /// </summary>
        CompositeDisposable garbage = new CompositeDisposable();
        public override void InitializeCatchRabbits(CatchRabbitsViewModel catchRabbits)
        {
            catchRabbits.EnoughRabbitsCaughtProperty.Subscribe(enough => { if (enough) catchRabbits.Win.Execute(catchRabbits); });
            catchRabbits.TooManyRabbitsEscapedProperty.Subscribe(tooMany => { if (tooMany) catchRabbits.Louse.Execute(catchRabbits); });
            catchRabbits.BubblesUsedUpProperty.Subscribe(p => { if (p) catchRabbits.Louse.Execute(catchRabbits); });
            // Opening the menu pauses every rabbit and stops spawning. Closing it unpauses them
            // and starts a fresh spawn cycle.
            UIRoot.MenuOpenProperty.Subscribe(p => {
                foreach (var r in catchRabbits.Rabbits)
                    r.GamePaused = p;
                if(!p)
                    SetupSpawnCycle(catchRabbits);
                else
                    garbage.Dispose();
            });
			UIRoot.PageStartedProperty.Subscribe(start => {
				catchRabbits.Play.Execute(catchRabbits);
				SetupSpawnCycle(catchRabbits);
			});
        }

		void SetupSpawnCycle(CatchRabbitsViewModel catchRabbits)
		{
			// A disposed CompositeDisposable in UniRx disposes anything added to it later straight
			// away. That is why a new instance is created before the interval is added.
			garbage.Dispose();
			garbage = new CompositeDisposable();
			Observable.Interval( TimeSpan.FromSeconds( 1 ) ).Subscribe( _ =>
			{
				// Ticks that arrive in any state other than Playing are ignored, so the cycle can
				// keep running without spawning.
				if(catchRabbits.State is Playing)
				catchRabbits.Spawn.Execute( catchRabbits );
			}).AddTo(garbage);
		}

        public override void Reset(CatchRabbitsViewModel catchRabbits)
        {
            base.Reset(catchRabbits);
            catchRabbits.Caught = 0;
            // Each round starts with 7 bubbles and zero caught and seen counts.
            catchRabbits.Bubbles = 7;
            catchRabbits.RabbitsSeen = 0;
            UIRoot.HideMenu.Execute();
        }
        public override void Win(CatchRabbitsViewModel catchRabbits)
        {
            base.Win(catchRabbits);
            var cb = new MenuCallback();
            cb.Name = "TryAgainScreen";
            cb.callBack = str => catchRabbits.Reset.Execute(catchRabbits);
            cb.message = "You Win!";
            DelayedTryAgainCall(cb);
            ClearField(catchRabbits);
        }

		public override void Louse(CatchRabbitsViewModel catchRabbits){
			base.Louse (catchRabbits);
			var cb = new MenuCallback();
			cb.Name = "TryAgainScreen";
			cb.callBack = str => catchRabbits.Reset.Execute(catchRabbits);
			// The bubble case is checked first, so when both losing conditions hold, the bubbles
			// message is shown.
			if( catchRabbits.BubblesUsedUp )
				cb.message = "You used all your bubbles";
			else 
				cb.message = "You missed too many rabbits";
			DelayedTryAgainCall(cb);
			ClearField(catchRabbits);
		}

		void DelayedTryAgainCall(MenuCallback cb){ 
			// The screen appears 17 seconds later. This timer is not added to garbage, so the
			// Dispose below does not cancel it.
			Observable.Timer( TimeSpan.FromSeconds( 17 ) ).Subscribe( _ =>
			{
                UIRoot.ShowMenu.Execute(cb);
			}
				);
			garbage.Dispose();
		}

		void ClearField(CatchRabbitsViewModel catchRabbits)
		{
			// Each rabbit's Removed command runs before the collection is emptied.
			foreach( var rabit in catchRabbits.Rabbits )
			{
				rabit.Removed.Execute();
			}
			catchRabbits.Rabbits.Clear();
		}
	}
}
