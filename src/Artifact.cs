/*
 * Holds one artifact's name, id, text, icon, had count and rarity; Serializable lets Unity save it
 * and show it in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Artifact
{

	public string artsName;
	public int artsID;	
	public string artsflv;
	public Sprite artsIcon;
	public int artshad;
    public int rarity;

    public Artifact(string name, int id,string  flv,int had, int rare)
	{
	artsName = name;
	artsID = id;

	// The icon is found by name, so a name with no sprite under Skill Icons leaves artsIcon null.
	artsIcon = Resources.Load<Sprite> ("Skill Icons/" + name);
	artsflv = flv;
	artshad =had;
        rarity = rare;
	}

}
