/*
 * Two static fields shared by all code: player data and its extension.
 */
using UnityEngine;

public static class gPlayer 
{
	public static mPlayer data;
	public static mPlayerExt dataExt;
}
