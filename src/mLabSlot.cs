/*
 * Declares an empty class with only a parameterless constructor, so it carries no state and no
 * behaviour.
 */
using UnityEngine;

public class mLabSlot
{
	public mLabSlot()
	{
	}
}
