using System;

/// <summary>
/// Handed back by LensedValue.AddLens: disposing it takes the lens off again.
/// </summary>
public class LenseToken : IDisposable {
	Action onRemove;

	public LenseToken(Action onRemove){
		this.onRemove = onRemove;
	}

	public void Dispose(){
		onRemove();
	}
}
