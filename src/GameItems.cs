using UnityEngine;

public class GameItems : MonoBehaviour {

	/// <summary>
	/// Shows the stage's item list: the "Stage_items" renderer takes the stage's frame of the item
	/// sheet.
	/// </summary>
	public static void setGameItems(int _stageNum) {
		SpriteRenderer spr = Module_ThisGame.getSpriteRendererFromName("Stage_items");
		spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/items", "items_" + _stageNum);
	}
}
