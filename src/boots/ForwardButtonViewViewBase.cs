/*
 * Forward-button view on the scene-select base; its view model comes from
 * SceneSelectScreenController, resolved from GameManager.Container.
 */
using UnityEngine;
using UniRx;
using System.Xml.Schema;

namespace boots {
	public class ForwardButtonViewViewBase : SceneSelectScreenViewBase 
	{
		public ForwardButtonViewViewBase() : base() { }

		public override ViewModel CreateModel()
		{
				return RequestViewModel(GameManager.Container.Resolve<SceneSelectScreenController>());
		}

		public override void Bind()
		{
			base.Bind();
		}
				
	}
}
