using UnityEngine;

/// <summary>
/// Bends the page while RotatePage turns it: the bend runs through one loop in m_OneLoopLength
/// seconds, forwards or, with morphBackwards, backwards, while the component is enabled.
/// </summary>
public class MeshMorpher : MonoBehaviour {

	//Seconds for one loop of the bend
	public float m_OneLoopLength = 1;

	//Run the loop from its end towards its start
	public bool morphBackwards;

	//Where the bend is in its loop, 0 to 1
	float morph;

	//Jump to a point of the loop, 0 to 1
	public void SetMorphNormalized (float normalized) {
		morph = Mathf.Repeat (normalized, 1);
	}

	void Update () {
		float step = Time.deltaTime / m_OneLoopLength;
		SetMorphNormalized (morphBackwards ? morph - step : morph + step);
	}
}
