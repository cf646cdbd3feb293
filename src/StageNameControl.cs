/*
 * Sets the stage title on the Stage_stageName renderer by choosing a named sub-sprite of the title
 * sheet from the stage number.
 */
using UnityEngine;

public class StageNameControl : MonoBehaviour {
	
	public static void setStageNameControl(int _stageNum) {
		SpriteRenderer spr;
		string stageName = string.Empty;
		
		spr = Module_ThisGame.getSpriteRendererFromName("Stage_stageName");

		// The suffix is the tens digit × 5 plus the units digit, so stage 31 becomes 16. Numbers
		// not listed, such as 50 and above, leave stageName as string.Empty, and it is passed on
		// unchanged.
		switch(_stageNum) {
		case 0:
			stageName = "ステージタイトル220x50_0";
			break;
		case 1:
			stageName = "ステージタイトル220x50_1";
			break;
		case 2:
			stageName = "ステージタイトル220x50_2";
			break;
		

		case 10:
			stageName = "ステージタイトル220x50_5";
			break;
		case 11:
			stageName = "ステージタイトル220x50_6";
			break;
		case 12:
			stageName = "ステージタイトル220x50_7";
			break;
		case 20:
			stageName = "ステージタイトル220x50_10";
			break;
		case 21:
			stageName = "ステージタイトル220x50_11";
			break;
		case 22:
			stageName = "ステージタイトル220x50_12";
			break;
		case 30:
			stageName = "ステージタイトル220x50_15";
			break;
		case 31:
			stageName = "ステージタイトル220x50_16";
			break;
		case 32:
			stageName = "ステージタイトル220x50_17";
			break;
		case 40:
			stageName = "ステージタイトル220x50_20";
			break;
		case 41:
			stageName = "ステージタイトル220x50_21";
			break;
		case 42:
			stageName = "ステージタイトル220x50_22";
			break;
		}

		spr.sprite = Module_ThisGame.getSpriteFromMultiple("Sprites/Stage/ステージタイトル220x50", stageName);
	}
}
