/*
 * Holds three float volume settings, for sound effects, narration and music, and has no commands
 * or collections. Write and Read store each volume under a key equal to its property name, and
 * FillProperties registers all three with every flag off.
 */
using System.Collections.Generic;
using UnityEngine;

namespace boots
{
	public class SoundScreenViewModel : SoundScreenViewModelBase
	{
		public SoundScreenViewModel(SoundScreenControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public SoundScreenViewModel() : base() {}
		
		public virtual P<float> VolumeSFXProperty { get { return _VolumeSFXProperty; } }
		public virtual float VolumeSFX { get { return _VolumeSFXProperty.Value; } set { _VolumeSFXProperty.Value = value; } }
		
		public virtual P<float> VolumeNarrationProperty { get { return _VolumeNarrationProperty; } }
		public virtual float VolumeNarration { get { return _VolumeNarrationProperty.Value; } set { _VolumeNarrationProperty.Value = value; } }
		
		public virtual P<float> VolumeMusicProperty { get { return _VolumeMusicProperty; } }
		public virtual float VolumeMusic { get { return _VolumeMusicProperty.Value; } set { _VolumeMusicProperty.Value = value; } }
		
		/// <summary>
		/// Only the base wiring runs, since this screen defines no commands.
		/// </summary>
		protected override void WireCommands(boots.Controller controller)
		{			
			base.WireCommands(controller);
		}
		public override void Write (boots.ISerializerStream stream)
		{
			base.Write (stream);
			// Example: a VolumeSFX of 0.5 is written under "VolumeSFX", and Read later restores it
			// into VolumeSFXProperty.Value through the setter.
			stream.SerializeFloat ("VolumeSFX", VolumeSFX);
            stream.SerializeFloat ("VolumeNarration", VolumeNarration);
            stream.SerializeFloat ("VolumeMusic", VolumeMusic);

		}
		
		public override void Read (boots.ISerializerStream stream)
		{
			base.Read (stream);
			// Read assigns through the setters in the same order Write used. No range check is
			// applied here, so the read value is assigned as it is.
			VolumeSFX = stream.DeserializeFloat ("VolumeSFX");
            VolumeNarration = stream.DeserializeFloat ("VolumeNarration");
            VolumeMusic = stream.DeserializeFloat ("VolumeMusic");

			
		}
		
		/// <summary>
		/// No collection handler exists here, so Unbind has nothing of its own to detach.
		/// </summary>
		public override void Unbind()
		{
			base.Unbind ();
		
		}
		
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			list.Add (new ViewModelPropertyInfo (_VolumeSFXProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_VolumeNarrationProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
			list.Add (new ViewModelPropertyInfo (_VolumeMusicProperty, notifySelf: false, doNetwork: false, doHistory: false, shouldSync: false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
		}
		
	}
}
