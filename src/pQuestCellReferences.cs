/*
 * Cost label and sprites that together make up one quest cell's display.
 */
using UnityEngine;

public class pQuestCellReferences : MonoBehaviour {

	public UILabel costLabel;
	public UISprite image;
	public UISprite prizeImage;
	public UISprite greenStrip;
	public UISprite greenTick;
	public UISprite grayStrip;
}
