/*
 * Creates 22 entries from prefab; each shows sss[i] and, when clicked, sets its own ButtonHandler
 * to the state "zukan" plus its index.
 */
using UnityEngine;
using UnityEngine.UI;

public class zukancontroller : MonoBehaviour {
	
	[SerializeField]
	
	private RectTransform prefab;
	private string name;
	
	
	public GameObject[] buyn;
	
	public Sprite[] sss;
	
	private UnitySampleAssets.CrossPlatformInput.ButtonHandler boon;
	
	
	void Start () {
		
		
		for(var i=0; i<22; i++)
		{
			
			
			var obj = Instantiate(prefab);
			obj.SetParent(transform, false);
			
			UnitySampleAssets.CrossPlatformInput.ButtonHandler boon = obj.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
			
			Image icon = obj.GetComponentInChildren<Image>();
			
			Button button = obj.GetComponent<Button>();
			
			// sss needs at least 22 sprites, and GetComponentInChildren also checks the entry
			// itself, so an Image on the root gets the sprite.
			icon.sprite =sss[i];
			
			// Copying i gives each click its own index.
			int zi = i;
			
			button.onClick.AddListener(() =>
			                           {
				boon.SetUpState("zukan"+zi);
				
				
				Debug.Log ("Clicked.");
			}
			
			);
			
		}
		
	}
}
