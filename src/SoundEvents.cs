using UnityEngine;
using UniRx;

/// <summary>
/// The volume of each kind of sound, 0 to 1, on one shared instance created on first use. Each
/// stream replays its latest volume to new subscribers and starts at full volume.
/// </summary>
public class SoundEvents
{
	private static SoundEvents _inst;

	public BehaviorSubject<float> volSfx = new BehaviorSubject<float>(1);
	public BehaviorSubject<float> volNarration = new BehaviorSubject<float>(1);
	public BehaviorSubject<float> volMusic = new BehaviorSubject<float>(1);

	public static SoundEvents instance
	{
		get
		{
			if (_inst == null) 
				_inst = new SoundEvents();

			return _inst;
		}
	}
}
