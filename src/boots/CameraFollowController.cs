/*
 * Watches which cat the camera follows and, for each non-null new target, subscribes to that cat's
 * action state. The camera disconnects when the cat enters Dead and reconnects when it enters
 * CatStationary.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Invert.Common;
using Invert.Data;
using Invert.StateMachine;

using UniRx;

namespace boots
{
    public class CameraFollowController : CameraFollowControllerBase
    {

        public override void InitializeCameraFollow(CameraFollowViewModel cameraFollow)
        {
            cameraFollow.FollowTargetProperty.Subscribe(jumpCat => BindJumpCats(jumpCat, cameraFollow));
        }

        void BindJumpCats(JumpCatViewModel jcat, CameraFollowViewModel cameraFollow){
            if(jcat == null){
                return;
            }
            // Both filters compare against the state's type, so only Dead and CatStationary
            // trigger camera commands.
            jcat.ActionStateProperty.Where(s => s is Dead).Subscribe(_ => {cameraFollow.DisConCam.Execute();});
            jcat.ActionStateProperty.Where(s => s is CatStationary).Subscribe(_ => {cameraFollow.ConnectCam.Execute();});
            Debug.Log("BINDINGS");
        }
            
    }
}
