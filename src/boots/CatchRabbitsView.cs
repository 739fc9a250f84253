/*
 * Spawns rabbits for the catch game. Each Spawn command instantiates the next prefab in turn and
 * parents it under this view. It gives the rabbit's view model the model's next-spawn speed, hands
 * it to a spawn point's Spawn command and adds it to the Rabbits collection. The other overrides
 * only pass through to the base class.
 */
using System.Collections.Generic;
using UnityEngine;
namespace boots
{
    public class CatchRabbitsView : CatchRabbitsViewViewBase
    {
        public Element catWinAnim;
        int spawnIdx = 0;
        int prefabIdx = 0;

        public List<GameObject> prefabList = new List<GameObject>();


        public override ViewBase CreateRabbitsView(CatchableViewModel item)
        {
            return base.CreateRabbitsView(item);
            
        }
        
        public override void RabbitsAdded(ViewBase item)
        {
            base.RabbitsAdded(item);
        }

        public override void RabbitsRemoved(ViewBase item)
        {
            base.RabbitsRemoved(item);
        }

        public override void StateChanged(Invert.StateMachine.State value)
        {
            base.StateChanged(value);
        }

        public override void SpawnExecuted()
        {
            base.SpawnExecuted();

            // Prefabs are taken in turn through prefabIdx, not chosen at random.
            var prefab = prefabList.CircularNext(ref prefabIdx);
            GameObject rabbit = Instantiate(prefab) as GameObject;
            // spawnIdx is 0 for the first spawn and a random index for every later one.
            CatchableSpawnPointViewModel spawnPnt = CatchRabbits.SpawnPoints.CircularNext(ref spawnIdx);
            CatchableViewModel vm = rabbit.GetViewModel<CatchableViewModel>();
            // Parenting keeps spawned rabbits grouped under this view's object.
            rabbit.transform.parent = gameObject.transform;
            vm.speed = CatchRabbits.SpeedOfNextSpawn;
            spawnPnt.Spawn.Execute(vm);
            CatchRabbits.Rabbits.Add(vm);

            // The next spawn point is random: the int Random.Range leaves out its upper bound.
            spawnIdx = Random.Range(0, CatchRabbits.SpawnPoints.Count);
        }

    }
}
