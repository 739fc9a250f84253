// Stand-in for the MeshMorpher script that bends and draws the turning page's mesh: only the members
// this game calls (what RotatePage sets). Nothing is bent or drawn.
using UnityEngine;

/// <summary>
/// Bends the page while RotatePage turns it: RotatePage sets where the bend starts, how long one
/// loop lasts and which way it runs; the bent mesh itself is not drawn here.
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
		morph = normalized;
	}
}
