/*
 * Applies the Inspector-set sorting layer name to this particle system's renderer once, at start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

	public string sortingLayerName;

	// Use this for initialization
	void Start () {
	
		particleSystem.renderer.sortingLayerName = sortingLayerName;
	}

}
