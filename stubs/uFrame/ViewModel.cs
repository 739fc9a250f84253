// Stand-in for uFrame MVVM's view model layer (ViewModel, P<T>, ModelCollection<T>, IObservableProperty,
// ViewModelPropertyInfo, ViewModelCommandInfo): only the members this game calls, written from its callers.
// A view model built with a controller wires its commands and then binds its properties; it is not
// initialized by its controller until someone calls the controller's Initialize (Create, Setup, a view).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;

public abstract class ViewModel
{
	internal readonly CompositeDisposable disposables = new CompositeDisposable();
	/// <summary>The views that show this view model (a view collection binding reuses them).</summary>
	internal readonly List<Invert.Core.ViewBase> views = new List<Invert.Core.ViewBase>();
	/// <summary>Whether a view has copied its inspector values into it.</summary>
	internal bool filledByView;

	/// <summary>The name it is registered under in the container, if any.</summary>
	public string Identifier { get; set; }

	protected ViewModel() { }

	/// <summary>Commands are wired before Bind, because Bind feeds them into the state machines.</summary>
	protected ViewModel(boots.Controller controller, bool initialize)
	{
		if (!initialize) return;
		WireCommands(controller);
		Bind();
	}

	protected virtual void WireCommands(boots.Controller controller) { }
	public virtual void Bind() { }
	/// <summary>Disposes what was tied to this view model with DisposeWith.</summary>
	public virtual void Unbind() => disposables.Clear();

	public virtual void Write(boots.ISerializerStream stream) { }
	public virtual void Read(boots.ISerializerStream stream) { }
	protected virtual void FillProperties(List<ViewModelPropertyInfo> list) { }
	protected virtual void FillCommands(List<ViewModelCommandInfo> list) { }
}

/// <summary>A property or collection of a view model that tells when it changes.</summary>
public interface IObservableProperty
{
	IDisposable SubscribeChanged(Action changed);
}

/// <summary>A view model property: observers hear each change of Value (not a set to the same value).</summary>
public class P<T> : IObservable<T>, IObservableProperty
{
	readonly Subject<T> changed = new Subject<T>();
	T value;

	/// <summary>The owner and name are the generated code's; nothing in a run reads them back.</summary>
	public P(ViewModel owner, string propertyName) { }

	public T Value
	{
		get => value;
		set
		{
			if (EqualityComparer<T>.Default.Equals(this.value, value)) return;
			this.value = value;
			changed.OnNext(value);
		}
	}

	public IDisposable Subscribe(IObserver<T> observer) => changed.Subscribe(observer);
	IDisposable IObservableProperty.SubscribeChanged(Action onChanged) => changed.Subscribe(_ => onChanged());

	/// <summary>Computes the value now, and again whenever one of the dependents changes.</summary>
	public IDisposable ToComputed(Func<T> compute, params IObservableProperty[] dependents)
	{
		Value = compute();
		var subscriptions = new CompositeDisposable();
		foreach (var d in dependents) subscriptions.Add(d.SubscribeChanged(() => Value = compute()));
		return subscriptions;
	}
}

/// <summary>A list of a view model that raises CollectionChanged on Add, Remove and Clear (Reset).</summary>
public class ModelCollection<T> : IList<T>, IObservableProperty
{
	readonly List<T> items = new List<T>();

	public ModelCollection(ViewModel owner, string propertyName) { }
	public event Invert.Data.CollectionChangedHandler CollectionChanged;

	void Raise(NotifyCollectionChangedEventArgs args) => CollectionChanged?.Invoke(args);

	public T this[int index]
	{
		get => items[index];
		set
		{
			var old = items[index];
			items[index] = value;
			Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
		}
	}
	public int Count => items.Count;
	public bool IsReadOnly => false;

	public void Add(T item) => Insert(items.Count, item);
	public void AddRange(IEnumerable<T> range) { foreach (var item in range.ToList()) Add(item); }
	public void Insert(int index, T item)
	{
		items.Insert(index, item);
		Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
	}
	public bool Remove(T item)
	{
		int index = items.IndexOf(item);
		if (index < 0) return false;
		RemoveAt(index);
		return true;
	}
	public void RemoveAt(int index)
	{
		var item = items[index];
		items.RemoveAt(index);
		Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
	}
	public void Clear()
	{
		items.Clear();
		Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
	}
	public bool Contains(T item) => items.Contains(item);
	public int IndexOf(T item) => items.IndexOf(item);
	public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
	public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
	IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

	IDisposable IObservableProperty.SubscribeChanged(Action onChanged)
	{
		Invert.Data.CollectionChangedHandler handler = _ => onChanged();
		CollectionChanged += handler;
		return Disposable.Create(() => CollectionChanged -= handler);
	}
}

/// <summary>What a view model lists about one of its properties in FillProperties, which nothing calls in a run.</summary>
public class ViewModelPropertyInfo
{
	public ViewModelPropertyInfo(IObservableProperty property, bool notifySelf, bool doNetwork, bool doHistory, bool shouldSync) { }
}

/// <summary>What a view model lists about one of its commands in FillCommands, which nothing calls in a run.</summary>
public class ViewModelCommandInfo
{
	public ViewModelCommandInfo(string name, ICommand command) { }
	public Type ParameterType { get; set; }
}

namespace Invert.Data
{
	/// <summary>The handler of ModelCollection.CollectionChanged.</summary>
	public delegate void CollectionChangedHandler(NotifyCollectionChangedEventArgs args);
}
