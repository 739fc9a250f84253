/*
 * Links a view to the CameraFollow view model. The ConnectCam and DisConCam commands and the
 * Vector2 Pos property each reach an empty virtual hook for a subclass to fill. Bind runs the base
 * bindings first, then adds each of the three bindings whose _Bind flag is still true. CreateModel
 * asks for the view model through the resolved CameraFollowController.
 */
using UnityEngine;
using Invert.MVVM;
using Invert.Core.GraphicDesigner;
namespace boots
{
    public class CameraFollowViewViewBase : CameraFollowViewBase
    {
        
        [HideInInspector()]
        [UFToggleGroup("ConnectCam")]
        public bool _BindConnectCam = true;
        
        /// <summary>
        /// Unlike _BindPos, the two command toggles name no required method in an attribute; their
        /// hooks are the Executed methods below.
        /// </summary>
        [UFToggleGroup("DisConCam")]
        [HideInInspector()]
        public bool _BindDisConCam = true;
        
        [HideInInspector()]
        [UFToggleGroup("Pos")]
        [UFRequireInstanceMethod("PosChanged")]
        public bool _BindPos = true;
        
        public CameraFollowViewViewBase()
        {
        }
        
        public override ViewModel CreateModel()
        {
            return this.RequestViewModel(GameManager.Container.Resolve<global::boots.CameraFollowController>(null, false));
        }
        
        public virtual void ConnectCamExecuted()
        {
        }
        
        public virtual void DisConCamExecuted()
        {
        }
        
        public virtual void PosChanged(Vector2 value)
        {
        }
        
        public override void Bind()
        {
            base.Bind();
            if (this._BindConnectCam)
            {
                this.ViewBindings.BindCommandExecuted(this, CameraFollow.ConnectCam, this.ConnectCamExecuted);
            }
            if (this._BindDisConCam)
            {
                this.ViewBindings.BindCommandExecuted(this, CameraFollow.DisConCam, this.DisConCamExecuted);
            }
            if (this._BindPos)
            {
                this.ViewBindings.BindProperty(this, CameraFollow._PosProperty, this.PosChanged, true);
            }
        }
    }
}
