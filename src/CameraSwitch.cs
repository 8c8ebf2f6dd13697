/*
 * Steps through the objects one at a time, keeping only one active and showing its name in the
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSwitch : MonoBehaviour
{
	public GameObject[] objects;
	private int currentActiveObject;
	public Text text;
	void OnEnable()
	{
		text.text = objects[currentActiveObject].name;
	}
	public void NextCamera()
	{
		// Wraps to the start after the last object; with three objects, index 2 moves to 0.
		int nextActiveObject = currentActiveObject + 1 >= objects.Length ? 0 : currentActiveObject + 1;
		
		for (int i=0; i<objects.Length; ++i)
		{
			objects[i].SetActive (i == nextActiveObject);
		}
		currentActiveObject = nextActiveObject;
		text.text = objects [currentActiveObject].name;
	}
}
