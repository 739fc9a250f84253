/*
 * Supplies the CatchableSpawnPoint view with its view model through the resolved
 * CatchableSpawnPointController. It adds no bindings, so Bind only runs the base bindings.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CatchableSpawnPointViewViewBase : CatchableSpawnPointViewBase
    {
        
        public CatchableSpawnPointViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CatchableSpawnPointController>(null, false));
        }
        
        public override void Bind()
        {
            base.Bind();
        }
    }
}
