// Stand-in for uFrame MVVM's SceneManager and GameManager: only the members this game calls. The engine's
// part of uFrame: the scene manager (a component in the scene) sets the scene up when its GameObject starts,
// or earlier, when the first view of the scene needs its view model. Setting up is Setup, Initialize,
// OnLoading, Load (a coroutine), OnLoaded; views bind once it is done.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public delegate void UpdateProgressDelegate(string message, float progress);

public static class GameManager
{
	/// <summary>The container of the scene that is set up: views resolve their controllers here.</summary>
	public static Invert.MVVM.GameContainer Container { get; internal set; }

	internal static SceneManager scene;
	internal static bool loaded;
	internal static readonly List<Invert.Core.ViewBase> waitingToBind = new List<Invert.Core.ViewBase>();

	static GameManager()
	{
		PlayerLoop.OnReset += () => { Container = null; scene = null; loaded = false; waitingToBind.Clear(); };
	}

	/// <summary>Sets up the scene manager of the live scene if none is set up yet; false if there is none.</summary>
	internal static bool SceneIsSetUp()
	{
		if (scene) return true;
		var manager = Object.FindObjectOfType<SceneManager>();
		if (manager == null) return false;
		manager.SetUpScene();
		return true;
	}

	internal static void Loaded()
	{
		loaded = true;
		var views = waitingToBind.ToList();
		waitingToBind.Clear();
		foreach (var view in views) if (view) view.BindView();
	}
}

public class SceneManager : MonoBehaviour
{
	bool setUp;

	public Invert.MVVM.GameContainer Container { get; private set; }

	/// <summary>A new container, which the views reach through GameManager.Container.</summary>
	public virtual void Setup()
	{
		Container = new Invert.MVVM.GameContainer();
		GameManager.Container = Container;
	}
	public virtual void Initialize() { }
	public virtual void OnLoading() { }
	public virtual IEnumerator Load(UpdateProgressDelegate progress) { yield break; }
	public virtual void OnLoaded() { }
	public virtual void Unload() { }

	/// <summary>A view model of the controller's type under a name: bound, not yet initialized.</summary>
	protected T CreateInstanceViewModel<T>(boots.Controller controller, string identifier) where T : ViewModel
	{
		var viewModel = (T)controller.CreateEmpty();
		viewModel.Identifier = identifier;
		return viewModel;
	}

	void Start() => SetUpScene();

	void OnDestroy() => Unload();

	internal void SetUpScene()
	{
		if (setUp) return;
		setUp = true;
		GameManager.scene = this;
		Setup();
		Initialize();
		OnLoading();
		StartCoroutine(LoadScene());
	}

	IEnumerator LoadScene()
	{
		yield return Load((message, progress) => { });
		OnLoaded();
		GameManager.Loaded();
	}
}
