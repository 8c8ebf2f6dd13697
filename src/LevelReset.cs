using UnityEngine;
using UnityEngine.EventSystems;

public class LevelReset : MonoBehaviour ,
IEventSystemHandler, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData data){

		// Reloads the current scene asynchronously on any tap on this object.
		Application.LoadLevelAsync(Application.loadedLevelName);
	}

	// Update is called once per frame
	private void Update()
	{
	
	}
}
