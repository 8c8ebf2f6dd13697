/*
 * Gives one node's three shop buttons their state names, using the static kasanum as the node's
 * index when Start runs.
 */
using UnityEngine;

public class nodeact : MonoBehaviour {
	public GameObject but;
	public GameObject eqn;
	public GameObject end;

	public UnitySampleAssets.CrossPlatformInput.ButtonHandler bu;
	public UnitySampleAssets.CrossPlatformInput.ButtonHandler eq;
	public UnitySampleAssets.CrossPlatformInput.ButtonHandler ed;




	
private GameObject buto;
	

	public UnityEngine.EventSystems.EventTrigger eve;

	private int zan;
	public string  name;

	public static int kasanum;

	public UnityEngine.EventSystems.PointerEventData even;

	void Start(){
		bu = but.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
		eq = eqn.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();
		ed = end.GetComponent<UnitySampleAssets.CrossPlatformInput.ButtonHandler>();

		eve = but.GetComponentInChildren<UnityEngine.EventSystems.EventTrigger>();

		// kasanum must hold this node's index before its Start, since it is read only here.
		zan = kasanum;

		name = "buy"+zan;

		// Each button's state name ends in the node's index, for example "buy3" and "equip3".
		bu.SetUpState(name);

		// All three handlers share zan, so the buy, equip and equiped states of one node use the
		// same number.
		eq.SetUpState("equip"+zan);
		ed.SetUpState("equiped"+zan);



	}
	void Update(){

	}
}
