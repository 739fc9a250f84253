// Stand-in for uFrame MVVM's container (view models by name, controllers by type, injection of [Inject]
// properties) and its Inject attribute: only the members this game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class InjectAttribute : Attribute
{
	public InjectAttribute() { }
	public InjectAttribute(string name) { Name = name; }
	public string Name { get; }
}

namespace Invert.MVVM
{
	public class GameContainer
	{
		readonly List<(string name, ViewModel viewModel)> viewModels = new List<(string, ViewModel)>();
		readonly Dictionary<Type, boots.Controller> controllers = new Dictionary<Type, boots.Controller>();

		/// <summary>Registers a view model under a name; the same name again replaces it.</summary>
		public void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel
		{
			viewModels.RemoveAll(v => v.name == name);
			viewModels.Add((name, viewModel));
			viewModel.Identifier = name;
		}

		/// <summary>Registers a controller under its type T.</summary>
		public void RegisterController<T>(T controller) where T : boots.Controller => controllers[typeof(T)] = controller;

		public T Resolve<T>() where T : class => Resolve(typeof(T), null) as T;
		public T Resolve<T>(string name, bool requireInstance = false) where T : class => Resolve(typeof(T), name) as T;

		/// <summary>
		/// By name: the view model registered under it, else nothing. Without a name: the controller
		/// registered under that type, else the one registered instance of the type.
		/// </summary>
		internal object Resolve(Type type, string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				var named = viewModels.FirstOrDefault(v => v.name == name).viewModel;
				return type.IsInstanceOfType(named) ? named : null;
			}
			else if (controllers.TryGetValue(type, out var controller)) return controller;
			var ofType = viewModels.Select(v => (object)v.viewModel).Concat(controllers.Values).Where(type.IsInstanceOfType).Distinct().ToList();
			return ofType.Count == 1 ? ofType[0] : null;
		}

		/// <summary>Fills every [Inject] property of every registered controller: by name, or by type.</summary>
		public void InjectAll()
		{
			foreach (var controller in controllers.Values.Distinct().ToList()) Inject(controller);
		}

		void Inject(object target)
		{
			foreach (var p in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				var inject = p.GetCustomAttribute<InjectAttribute>(true);
				if (inject == null || !p.CanWrite) continue;
				var value = Resolve(p.PropertyType, inject.Name);
				if (value != null) p.SetValue(target, value);
			}
		}
	}
}
