// Stand-in for uFrame MVVM's views (Invert.Core.ViewBase) and their bindings (Invert.Core.ViewBindings,
// the global ViewBindings helpers): only the members this game calls.
// A view gets its view model when it wakes (the scene is set up first if it is not yet); its identifier
// is scene data: a view whose identifier is set (or whose type gives a default one) shares the view model
// registered under that name, or creates and registers it. It binds when it starts, once the scene has loaded.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Disposables;
using UnityEngine;

public enum CollisionEventType { Enter, Exit }

namespace Invert.Core
{
	public abstract class ViewBase : MonoBehaviour
	{
		[SerializeField] string _identifier;
		ViewModel viewModel;
		ViewBinder binder;
		bool bound;
		internal readonly CompositeDisposable bindings = new CompositeDisposable();

		/// <summary>The name of the shared view model this view shows: set in the scene, else the default.</summary>
		public string Identifier
		{
			get => string.IsNullOrEmpty(_identifier) ? DefaultIdentifier : _identifier;
			set => _identifier = value;
		}
		public virtual string DefaultIdentifier => null;
		public abstract Type ViewModelType { get; }

		public ViewModel ViewModelObject
		{
			get => viewModel;
			set
			{
				viewModel?.views.Remove(this);
				viewModel = value;
				value?.views.Add(this);
			}
		}

		/// <summary>The view model for this view; usually RequestViewModel with the view model's controller.</summary>
		public abstract ViewModel CreateModel();
		/// <summary>Copies the view's inspector values into a view model it created.</summary>
		protected abstract void InitializeViewModel(ViewModel viewModel);

		public ViewBinder ViewBindings => binder ?? (binder = new ViewBinder());

		/// <summary>The nearest view above this one in the hierarchy.</summary>
		public ViewBase ParentView
		{
			get
			{
				for (var t = transform.parent; t != null; t = t.parent)
				{
					var view = t.GetComponent<ViewBase>();
					if (view != null) return view;
				}
				return null;
			}
		}

		/// <summary>
		/// The view model registered under this view's identifier, else a new one from the controller:
		/// filled from the inspector, registered under the identifier if there is one, then initialized.
		/// A shared view model the scene set up takes the inspector values of the first view that gets it.
		/// </summary>
		public ViewModel RequestViewModel(boots.Controller controller)
		{
			var id = Identifier;
			var container = GameManager.Container;
			if (!string.IsNullOrEmpty(id) && container.Resolve(ViewModelType, id) is ViewModel shared)
			{
				if (!shared.filledByView) { shared.filledByView = true; InitializeViewModel(shared); }
				return shared;
			}
			var created = controller.CreateEmpty();
			created.filledByView = true;
			InitializeViewModel(created);
			if (!string.IsNullOrEmpty(id)) container.RegisterViewModel(created, id);
			controller.Initialize(created);
			return created;
		}

		public T GetViewModel<T>() where T : ViewModel
		{
			EnsureViewModel();
			return viewModel as T;
		}

		/// <summary>A new view for the view model, from the prefab registered under its element's name.</summary>
		public ViewBase InstantiateView(ViewModel model)
		{
			var name = model.GetType().Name;
			if (name.EndsWith("ViewModel")) name = name.Substring(0, name.Length - "ViewModel".Length);
			var prefab = Resources.Load<GameObject>(name);
			if (prefab == null)
			{
				Debug.LogError("No view prefab for " + name);
				return null;
			}
			var view = ((GameObject)Instantiate(prefab)).GetComponent<ViewBase>();
			view.ViewModelObject = model;
			return view;
		}

		public void ExecuteCommand(ICommand command) => command.Execute(null);
		public void ExecuteCommand<T>(ICommandWith<T> command, T argument) => command.Execute(argument);

		public virtual void Awake() => EnsureViewModel();
		public virtual void OnEnable() { }
		public virtual void Start()
		{
			if (GameManager.SceneIsSetUp() && GameManager.loaded) BindView();
			else GameManager.waitingToBind.Add(this);
		}
		public virtual void Update() { }
		public virtual void OnDisable() { }

		/// <summary>Binds the view to its view model's properties, commands and collections.</summary>
		public virtual void Bind() { }
		/// <summary>Drops the bindings made by Bind.</summary>
		public virtual void Unbind() => bindings.Clear();

		void OnDestroy()
		{
			Unbind();
			bindings.Clear();
			viewModel?.views.Remove(this);
		}

		internal void EnsureViewModel()
		{
			if (viewModel != null || !GameManager.SceneIsSetUp()) return;
			ViewModelObject = CreateModel();
		}

		internal void BindView()
		{
			if (bound) return;
			EnsureViewModel();
			if (viewModel == null) return;
			bound = true;
			Bind();
		}

		/// <summary>Runs the handler for each 2D collision of this object with an object that has a T.</summary>
		public IDisposable BindComponentCollision2DWith<T>(CollisionEventType eventType, Action<T> handler) =>
			BindContact(eventType == CollisionEventType.Enter ? ContactKind.CollisionEnter : ContactKind.CollisionExit, handler);

		/// <summary>Runs the handler for each 2D trigger contact of this object with an object that has a T.</summary>
		public IDisposable BindComponentTrigger2DWith<T>(CollisionEventType eventType, Action<T> handler) =>
			BindContact(eventType == CollisionEventType.Enter ? ContactKind.TriggerEnter : ContactKind.TriggerExit, handler);

		IDisposable BindContact<T>(ContactKind kind, Action<T> handler)
		{
			var messages = ViewBindings.EnsureComponent<ContactMessages>(gameObject);
			Action<ContactKind, GameObject> onContact = (k, other) =>
			{
				if (k != kind || other == null) return;
				var component = other.GetComponent<T>();
				if (component != null) handler(component);
			};
			messages.contact += onContact;
			var binding = Disposable.Create(() => messages.contact -= onContact);
			bindings.Add(binding);
			return binding;
		}
	}

	enum ContactKind { CollisionEnter, CollisionExit, TriggerEnter, TriggerExit }

	/// <summary>Receives the engine's 2D contact messages for a view's bindings.</summary>
	class ContactMessages : MonoBehaviour
	{
		internal event Action<ContactKind, GameObject> contact;
		void OnCollisionEnter2D(Collision2D c) => contact?.Invoke(ContactKind.CollisionEnter, c.gameObject);
		void OnCollisionExit2D(Collision2D c) => contact?.Invoke(ContactKind.CollisionExit, c.gameObject);
		void OnTriggerEnter2D(Collider2D c) => contact?.Invoke(ContactKind.TriggerEnter, c.gameObject);
		void OnTriggerExit2D(Collider2D c) => contact?.Invoke(ContactKind.TriggerExit, c.gameObject);
	}

	/// <summary>The bindings a view makes; each lasts until the view unbinds or is destroyed.</summary>
	public static class ViewBindings
	{
		/// <summary>Runs the handler with the current value now, then on each change.</summary>
		public static IDisposable BindProperty<T>(ViewBase view, P<T> property, Action<T> changed, bool onlyWhenChanged)
		{
			changed(property.Value);
			var binding = property.Subscribe(changed);
			view.bindings.Add(binding);
			return binding;
		}

		/// <summary>Runs the handler after each execution of the command.</summary>
		public static IDisposable BindCommandExecuted(ViewBase view, ICommand command, Action executed)
		{
			var binding = command.Subscribe(_ => executed());
			view.bindings.Add(binding);
			return binding;
		}

		/// <summary>
		/// Shows each view model of the collection as a view under the parent (the view itself if none):
		/// the view model's own view if it has one, else a view made by create. With sceneFirst, the views
		/// already under the parent put their view models into the collection first, each in the place of
		/// one whose views are all gone (a page made anew).
		/// </summary>
		public static IDisposable BindToViewCollection<T>(ViewBase view, ModelCollection<T> collection, Func<ViewModel, ViewBase> create,
			Action<ViewBase> added, Action<ViewBase> removed, Transform parent, bool sceneFirst) where T : ViewModel
		{
			var container = parent != null ? parent : view.transform;
			var shown = new Dictionary<T, ViewBase>();
			void Show(T item)
			{
				if (item == null || shown.ContainsKey(item)) return;
				var itemView = item.views.FirstOrDefault(v => v);
				if (itemView == null)
				{
					itemView = create(item);
					if (itemView == null) return;
					itemView.transform.SetParent(container, false);
				}
				shown[item] = itemView;
				added(itemView);
			}
			void Hide(T item)
			{
				if (item == null || !shown.TryGetValue(item, out var itemView)) return;
				shown.Remove(item);
				removed(itemView);
			}
			Invert.Data.CollectionChangedHandler handler = args =>
			{
				if (args.Action == NotifyCollectionChangedAction.Reset)
					foreach (var item in shown.Keys.ToList()) Hide(item);
				if (args.OldItems != null) foreach (var item in args.OldItems.OfType<T>()) Hide(item);
				if (args.NewItems != null) foreach (var item in args.NewItems.OfType<T>()) Show(item);
			};
			foreach (var item in collection.ToList()) Show(item);
			collection.CollectionChanged += handler;
			if (sceneFirst)
				foreach (var child in container.GetComponentsInChildren<ViewBase>(true))
				{
					if (child == view || !typeof(T).IsAssignableFrom(child.ViewModelType)) continue;
					var item = child.GetViewModel<T>();
					if (item == null || collection.Contains(item)) continue;
					// A view model of a destroyed page (no view shows it) gives its place to the new one.
					var gone = collection.FirstOrDefault(i => !i.views.Any(v => v));
					if (gone != null) collection[collection.IndexOf(gone)] = item;
					else collection.Add(item);
				}
			var binding = Disposable.Create(() => collection.CollectionChanged -= handler);
			view.bindings.Add(binding);
			return binding;
		}

		/// <summary>The T on the object, added if it has none.</summary>
		public static T EnsureComponent<T>(GameObject gameObject) where T : Component
		{
			var component = gameObject.GetComponent<T>();
			return component != null ? component : gameObject.AddComponent<T>();
		}
	}

	/// <summary>The view's own handle on the ViewBindings (this.ViewBindings in a view).</summary>
	public sealed class ViewBinder
	{
		public IDisposable BindProperty<T>(ViewBase view, P<T> property, Action<T> changed, bool onlyWhenChanged) =>
			ViewBindings.BindProperty(view, property, changed, onlyWhenChanged);
		public IDisposable BindCommandExecuted(ViewBase view, ICommand command, Action executed) =>
			ViewBindings.BindCommandExecuted(view, command, executed);
		public IDisposable BindToViewCollection<T>(ViewBase view, ModelCollection<T> collection, Func<ViewModel, ViewBase> create,
			Action<ViewBase> added, Action<ViewBase> removed, Transform parent, bool sceneFirst) where T : ViewModel =>
			ViewBindings.BindToViewCollection(view, collection, create, added, removed, parent, sceneFirst);
		public T EnsureComponent<T>(GameObject gameObject) where T : Component => ViewBindings.EnsureComponent<T>(gameObject);
	}
}

/// <summary>uFrame's helpers for things that live as long as a view model or a GameObject.</summary>
public static class ViewBindings
{
	/// <summary>Disposes the subscription when the view model unbinds.</summary>
	public static IDisposable DisposeWith(this IDisposable disposable, ViewModel viewModel)
	{
		viewModel.disposables.Add(disposable);
		return disposable;
	}

	/// <summary>Disposes the subscription when the GameObject is destroyed.</summary>
	public static IDisposable DisposeWith(this IDisposable disposable, GameObject gameObject)
	{
		Invert.Core.ViewBindings.EnsureComponent<Invert.Common.DisposeOnDestroy>(gameObject).disposables.Add(disposable);
		return disposable;
	}

	/// <summary>Runs added for each item of the collection now and for each one added later, removed for each one removed.</summary>
	public static IDisposable BindCollection<T>(this ViewModel viewModel, ModelCollection<T> collection, Action<T> added, Action<T> removed)
	{
		var current = collection.ToList();
		foreach (var item in current) added(item);
		Invert.Data.CollectionChangedHandler handler = args =>
		{
			if (args.Action == NotifyCollectionChangedAction.Reset)
			{
				var gone = current.ToList();
				current.Clear();
				foreach (var item in gone) removed(item);
			}
			if (args.OldItems != null) foreach (T item in args.OldItems) { current.Remove(item); removed(item); }
			if (args.NewItems != null) foreach (T item in args.NewItems) { current.Add(item); added(item); }
		};
		collection.CollectionChanged += handler;
		return Disposable.Create(() => collection.CollectionChanged -= handler).DisposeWith(viewModel);
	}

	/// <summary>The view model of the view on the GameObject.</summary>
	public static T GetViewModel<T>(this GameObject gameObject) where T : ViewModel
	{
		var view = gameObject.GetComponent<Invert.Core.ViewBase>();
		return view != null ? view.GetViewModel<T>() : null;
	}
}

namespace Invert.Common
{
	/// <summary>Disposes what DisposeWith tied to its GameObject when the GameObject is destroyed.</summary>
	class DisposeOnDestroy : MonoBehaviour
	{
		internal readonly CompositeDisposable disposables = new CompositeDisposable();
		void OnDestroy() => disposables.Dispose();
	}
}
