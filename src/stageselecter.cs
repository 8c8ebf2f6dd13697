using UnityEngine;

/// <summary>
/// Both methods are empty, so this component has no effect on its own.
/// </summary>
public class stageselecter : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
