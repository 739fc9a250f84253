/*
 * Applies a catchable's outcome to the shared round model resolved as "GRoot". A catch spends one
 * bubble and counts a non-hog as caught. An escape counts a non-hog as seen. Both remove the
 * catchable from Rabbits.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

namespace boots{
    public class CatchableController : CatchableControllerBase{

        CatchRabbitsViewModel root;

		public override void InitializeCatchable(CatchableViewModel catchable)
        {
            root = Container.Resolve<CatchRabbitsViewModel>("GRoot", true);
        }

		public override void Catch( CatchableViewModel catchable )
		{
			base.Catch( catchable );
            root.Bubbles -= 1;
            if (!catchable.IsHog)
                root.Caught += 1;
            root.Rabbits.Remove(catchable);
		}
		public override void Escaped( CatchableViewModel catchable )
		{
			base.Escaped( catchable );
            root.Rabbits.Remove(catchable);
            if (!catchable.IsHog)
                root.RabbitsSeen += 1;
		}
	}
}
