/*
 * Holds the ordered achievement list; Start logs the first name, so the list must not be empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class acvDataBase : MonoBehaviour {

	public List<achievement> ach = new List<achievement>();

	// Use this for initialization
	void Start () {
		
		Debug.Log(ach [0].acvName);
	}
}
