// Stand-in for uFrame MVVM's Controller and serializer stream, which the game's generated code names as
// boots.Controller and boots.ISerializerStream: only the members this game calls.
using System.Collections.Generic;
using UnityEngine;

namespace boots
{
	public abstract class Controller
	{
		/// <summary>The scene's container: Setup gives it to each controller it creates.</summary>
		public Invert.MVVM.GameContainer Container { get; set; }

		/// <summary>A new view model of this controller's type, bound but not initialized.</summary>
		public abstract ViewModel CreateEmpty();

		/// <summary>A new view model, initialized by this controller.</summary>
		public ViewModel Create()
		{
			var viewModel = CreateEmpty();
			Initialize(viewModel);
			return viewModel;
		}

		public abstract void Initialize(ViewModel viewModel);

		public void ExecuteCommand(ICommand command) => command.Execute(null);
		public void ExecuteCommand<T>(ICommandWith<T> command, T argument) => command.Execute(argument);
	}

	/// <summary>What the view models write themselves to and read themselves from (nothing calls them in a run).</summary>
	public interface ISerializerStream
	{
		bool DeepSerialize { get; }
		void SerializeBool(string name, bool value);
		void SerializeInt(string name, int value);
		void SerializeFloat(string name, float value);
		void SerializeString(string name, string value);
		void SerializeVector2(string name, Vector2 value);
		void SerializeObject(string name, ViewModel value);
		void SerializeArray<T>(string name, IEnumerable<T> values);
		bool DeserializeBool(string name);
		int DeserializeInt(string name);
		float DeserializeFloat(string name);
		string DeserializeString(string name);
		Vector2 DeserializeVector2(string name);
		T DeserializeObject<T>(string name);
		IEnumerable<T> DeserializeObjectArray<T>(string name);
	}
}
