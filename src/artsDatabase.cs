/*
 * A component that only holds a list of Artifact entries, empty until filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class artsDatabase : MonoBehaviour {

	public List<Artifact> arts = new List<Artifact>();
}
