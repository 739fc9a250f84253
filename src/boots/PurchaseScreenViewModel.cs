/*
 * Every override here only calls its base counterpart. This screen adds no properties, collections
 * or commands of its own, and it serializes, unbinds and lists exactly what it inherits.
 */
using System.Collections.Generic;
using UnityEngine;

namespace boots
{
public class PurchaseScreenViewModel : PurchaseScreenViewModelBase
	{
		public PurchaseScreenViewModel(PurchaseScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public PurchaseScreenViewModel() : base() {}

		protected override void WireCommands(boots.Controller controller)
		{			
			base.WireCommands(controller);
		}
		/// <summary>
		/// Any field added here needs the same key in both Write and Read.
		/// </summary>
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
		}
		
		public override void Unbind()
		{
			base.Unbind ();
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
		}
		
	}
}
