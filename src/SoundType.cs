using UnityEngine;

/// <summary>
/// Which volume setting a sound follows: SoundEvents.volSfx, volMusic or volNarration.
/// </summary>
public enum SoundType
{
	SFX,
	Music,
	Narration
}
