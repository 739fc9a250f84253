using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The remaining parts: values seen through lenses, the object pool, scene loading, screenshots,
// swipe rows, decorative motion, self-destroy on signals and the editor tools.
public class PartsTests
{
	[Fact]
	public void LensesApplyByPriorityAndTheTokenTakesOneOff()
	{
		Scene.Fresh();
		var speed = new LensedValue<int>(10);
		var seen = new List<int>();
		speed.lenseChanged.Subscribe(seen.Add);
		var doubled = speed.AddLens(new Lens<int>(2, v => v * 2));
		speed.AddLens(new Lens<int>(1, v => v + 1));
		Assert.Equal(22, speed.GetValue());
		doubled.Dispose();
		doubled.Dispose();
		Assert.Equal(new[] { 10, 20, 22, 11 }, seen);

		int polled = 0, changes = 0;
		var watch = new ObserveValue<int>(() => polled);
		watch.OnChange.Subscribe(_ => changes++);
		watch.EveryFrame();
		PlayerLoop.Step(0.1f);
		polled = 3;
		PlayerLoop.Step(0.1f);
		PlayerLoop.Step(0.1f);
		watch.Dispose();
		polled = 4;
		PlayerLoop.Step(0.1f);
		Assert.Equal(1, changes);
	}

	[Fact]
	public void PoolSpawnsFreeInstancesAndACollisionKillTakesOneBack()
	{
		Scene.Fresh();
		var prefab = new GameObject("Rock");
		prefab.AddComponent<MsgOnCollide>().poolManaged = true;
		prefab.GetComponent<MsgOnCollide>().destroyOnHit = true;
		PoolManager.imParent = Scene.Add<PoolManager>("Pools").transform;
		PoolManager.AddList(new List<Transform> { prefab.transform }, 2);
		var a = PoolManager.Spawn(prefab.transform);
		var b = PoolManager.Spawn(prefab.transform);
		var c = PoolManager.Spawn(prefab.transform);
		Assert.Equal(3, PoolManager.imParent.Find("RockPool").childCount);
		Assert.True(a.gameObject.activeSelf && b != a && c != b);

		var goat = Scene.Add<Receiver>("Goat");
		a.SendMessage("OnCollisionEnter2D", new Collision2D(goat.gameObject.AddComponent<BoxCollider2D>()));
		a.SendMessage("OnTriggerEnter2D", goat.GetComponent<BoxCollider2D>());
		Assert.Equal(new[] { "hit OnHit", "trig OnHit" }, goat.heard);
		Assert.False(a.gameObject.activeSelf);
		Assert.Same(a, PoolManager.Spawn(prefab.transform));
	}

	class Receiver : MonoBehaviour
	{
		public List<string> heard = new List<string>();
		void OnHit(string data) => heard.Add("hit " + data);
		void OnTrig(string data) => heard.Add("trig " + data);
	}
}
