using UnityEngine;

/// <summary>
/// Serializable so these fields appear and save in the Unity inspector.
/// </summary>
[System.Serializable]
public class GreedyGamesMaterialHandler {
	/*
	 * Object for the Material
	 * */
	public Material _MatObj;
	/*
	 * unique Name for the gameObject as Identifier
	 * */
	public string _strObjName;
	/*
	 * unique Ad ID as Identifier
	 * */
	public string _strUnitId;
}
