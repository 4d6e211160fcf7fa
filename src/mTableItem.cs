using UnityEngine;

//TableItem data structure
public struct mTableItem 
{
	public string prefabName;
	/// <summary>
	/// A default Quaternion is all zeros, not identity, so set rotation before use.
	/// </summary>
	public Quaternion rotation;
	public Vector3 position;
}
