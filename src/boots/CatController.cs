/*
 * Marks a cat as played when its walk finishes, and on reset clears that flag and AllCatsFound
 * after the base reset runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

namespace boots{
    public class CatController : CatControllerBase{

		public override void InitializeCat(CatViewModel cat)
        {
        
        }

		public override void WalkFinished( CatViewModel cat )
		{
			base.WalkFinished( cat );
			cat.played = true;
		}

		public override void Reset(CatViewModel cat){
			base.Reset(cat);
			cat.played = false;
			cat.AllCatsFound = false;
		}
	}
}
