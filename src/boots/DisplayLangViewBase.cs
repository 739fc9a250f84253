/*
 * Binds a language-display view to its view model. The model's selectedLang is seeded from one
 * inspector field. The model comes from RequestViewModel given a DisplayLangController resolved
 * from GameManager.Container, and the view forwards no commands.
 */
using System;
using UnityEngine;

namespace boots
{
    [DiagramInfo(@"PussInBoots")]
    public abstract class DisplayLangViewBase : ViewBase
    {
		#region Instance members

        [UFGroup("View Model Properties")] [HideInInspector] public Lang _selectedLang;
		
		protected DisplayLangViewBase()
		{	
		}
		/// <summary>
		/// Returns a fixed string, so every instance of this view and of its subclasses reports the
		/// same identifier unless a subclass overrides it again.
		/// </summary>
		public override string DefaultIdentifier
		{
			get
			{
				return "DisplayLang";
			}
		}
		
		public override Type ViewModelType
		{
			get
			{
				return typeof(DisplayLangViewModel);
			}
		}
		
		public DisplayLangViewModel DisplayLang
		{
			
			get
			{
				return (DisplayLangViewModel) ViewModelObject;
			}
			set
			{
				ViewModelObject = value;
			}
			
		}
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<DisplayLangController>());
		}
		protected override void InitializeViewModel (ViewModel viewModel)
		{
			var displayLang = (DisplayLangViewModel) viewModel;
				displayLang.selectedLang = _selectedLang;
		}
		#endregion
		#region Commands
		#endregion
    }
}
