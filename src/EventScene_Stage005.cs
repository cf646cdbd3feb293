/*
 * Runs a scripted cutscene, one step per physics tick, that walks two characters to a door, opens
 * it with a sprite swap, brings in two pursuers, shakes the camera, then fades out and loads the
 * map selection scene. FixedUpdate drives the message display, the click check and
 * executeNextCommand in that order, all sharing the inherited message fields. The scene's position
 * is held in eventCount, and waitTime is a countdown in physics ticks. Each case of
 * executeNextCommand sets the next eventCount, so the cases run as a fixed chain and never branch.
 */
using UnityEngine;

public class EventScene_Stage005 : EventScene{
		/// <summary>
		/// Handles to the spawned characters, filled by looking each one up by name right after it
		/// is created; until then they are null.
		/// </summary>
		private EventScene_Character eventRumia;	//イベントを発生させるオブジェクト
		private EventScene_Character eventOsushi;
		private EventScene_Character eventHukidashi;
		private EventScene_Character eventGonza;
		private EventScene_Character eventNezu;
		private EventScene_Character eventBunapi;
		private EventScene_Character eventBush;

		/// <summary>
		/// These strings are the GameObject names given at creation and later used to find the same
		/// objects again, so each must stay unique in the scene.
		/// </summary>
		private string storyRumia = "RumiaEvent";
		private string storyOsushi = "OsushiEvent";
		private string storyHukidashi = "HukidashiEvent";
		private string storyGonza = "GonzaEvent";
		private string storyNezu = "storyNezu";
		private string storyBunapi = "storyBunapi";
		private string storyBush = "EventBush";
		private string nameDoor = "door1";
		private string nameDoor2 = "door2";

		// Use this for initialization
		void Start () {
				// Resets the shared message and timing state; waitTime of 100 delays the first
				// step by 100 physics ticks, two seconds at Unity's default 0.02 s fixed timestep.
				updateMessageCount = 0;
				displayMessageText = string.Empty;
				clickWaitTime = 0;
				eventCount = 0;
				waitTime = 100;

				ThisGameGlobal.rumiaScene = 0;
		}
	
		/// <summary>
		/// The order matters: the message text advances and the click is checked before the next
		/// command is allowed to run in the same tick.
		/// </summary>
		void FixedUpdate() {
				//メッセージ形式の場合
				updateMessage();

				//処理が終わったのでクリックイベントを発生させる
				checkClicked();

				//処理を進める
				executeNextCommand ();
		}

		/// <summary>
		/// Runs at most one scripted step per call, and only once any message has finished, been
		/// clicked through and the countdown has reached zero.
		/// </summary>
		public void executeNextCommand(){
				//メッセージの表示が完了していないので待つ
				if(updateMessageCount>0){
						return;
				}

				//クリックイベントが発生していないので待つ
				if(isMessageWaiting){
						return;
				}

				//次のイベントまで待つ
				if(waitTime>0){
						waitTime --;
						return;
				}

				Debug.Log("event :"+eventCount);

				switch(eventCount){
				// Case 0 leaves waitTime at zero, so case 10 runs on the very next tick.
				case 0:
						Module_ThisGame.createScenarioBGObject(new Vector3(2.55f, -0.5f, 0), nameDoor, 
						                                        "Sprites/Stage/scene_obj6_1", 10, 100, new Vector3(1,1,0), "Prefabs/SceneBGObject");
						Module_ThisGame.audioBGM_Play("None", 0.3f);
						eventCount = 10;
						break;
				case 10:
						// Each character is created and then found again by the same name; the
						// lookup must follow the create call, or GetComponent would run on a
						// missing object.
						Module_ThisGame.createScenarioEventCharacter(new Vector3(-4.1f, 0.4f, 00), new Vector3(2, 2, 2), 
						                                             storyRumia, 0, 0, "Prefabs/EventScene_Character");
						eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
						eventRumia.setOrderInLayer(102);
						Module_ThisGame.createScenarioEventCharacter(new Vector3(-4.7f, 0f, -1f), new Vector3(2, 2, 2), 
						                                             storyOsushi, 2, 1, "Prefabs/EventScene_Character");
						eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
						eventOsushi.setOrderInLayer(20);
						eventOsushi.setDirection(1);
						eventOsushi.setOrderInLayer(103);
						eventCount = 20;
						waitTime = 100;
						break;
				case 20:
						// Both characters are moved by the same offset and speed, so they walk
						// side by side, and the 70-tick wait gives the walk time before the first
						// line appears.
						eventRumia.moveEventObject(new Vector2(5.0f,0), 4, true, true, "isWalk");
						eventOsushi.moveEventObject(new Vector2(5.0f,0), 4, true, true, "isWalk");
						waitTime = 70;
						eventCount = 30;
						break;
				case 30:
						// The message pattern used below: set the text, derive how long it waits
						// for a click from that text, and set updateMessageCount above zero so
						// executeNextCommand stalls until the display finishes.
						displayMessageText = "ふー、かなり深くまで来たみたい。";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 80;
						eventCount = 40;
						break;
				case 40:
						displayMessageText = "あれ？\u3000行き止まりかな……？";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						eventRumia.moveEventObject(new Vector2(0.5f,0), 2, true, true, "isWalk");
						eventOsushi.moveEventObject(new Vector2(2.5f,-0.3f), 5, true, true, "isWalk");
						waitTime = 50;
						eventCount = 50;
						break;
				case 50:
						eventOsushi.setDirection(0);
						eventRumia.setAnimation("isReadStonePlane");
						displayMessageText = "このくぼみ、石版と同じ形してるよ。\u3000はめてみよう。";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 20;
						eventCount = 60;
						break;
				case 60:
						eventRumia.resetAnimation("isReadStonePlane");
						eventRumia.moveEventObject(new Vector2(0.5f,0), 2, true, true, "isWalk");
						waitTime = 30;
						eventCount = 61;
						break;
				case 61:
						// Replaces the sprite on the door object created in case 0 with the
						// open-door image, found through the shared nameDoor name.
						SpriteRenderer tmpSprRndr = Module_ThisGame.getSpriteRendererFromName(nameDoor);
						tmpSprRndr.sprite = Module_ThisGame.getSpriteFromSigle("Sprites/Stage/scene_obj6_2");
						waitTime = 1;
						eventCount = 70;
						break;
				case 70:
						displayMessageText = "開いたー！";
						eventOsushi.setAnimation("isBark");
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 30;
						eventCount = 80;
						break;
				case 80:
						displayMessageText = "石版はトビラのカギになっていたんだね！";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 30;
						eventCount = 90;
						break;
				case 90:
						eventOsushi.resetAnimation("isBark");
						eventOsushi.moveEventObject(new Vector2(-1f,0), 2, true, true, "isWalk");
						waitTime = 100;
						eventCount = 100;
						break;
				case 100:
						// Adds a second object, registered as nameDoor2 and drawn from the
						// open-door overlay sprite, at z -1 in front of the first door.
						Module_ThisGame.createScenarioBGObject(new Vector3(2.55f, -0.5f, -1f), nameDoor2, 
						                                        "Sprites/Stage/scene_obj6_2_over", 0, 110, new Vector3(1,1,-1), "Prefabs/SceneBGObject");
						displayMessageText = "何があるのかなー楽しみだね！";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						eventRumia.moveEventObject(new Vector2(3.0f,0), 3, true, true, "isWalk");
						eventOsushi.setDirection(1);
						eventOsushi.setOrderInLayer(101);
						eventOsushi.moveEventObject(new Vector2(3f,0.8f), 3, true, true, "isWalk");
						waitTime = 50;
						eventCount = 110;
						break;
				case 110:
						Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.9f, 0.4f, 00), new Vector3(2, 2, 2), 
						                                             storyGonza, 4, 0, "Prefabs/EventScene_Character");
						eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
						eventGonza.setOrderInLayer(101);
						eventGonza.setDirection(1);
						eventGonza.moveEventObject(new Vector2(7.0f,0), 5, true, true, "isWalk");
						Module_ThisGame.createScenarioEventCharacter(new Vector3(-6.4f, 0.2f, 00), new Vector3(2, 2, 2), 
						                                             storyNezu, 5, 1, "Prefabs/EventScene_Character");
						eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
						eventNezu.setOrderInLayer(102);
						eventNezu.moveEventObject(new Vector2(7.0f,0), 5, true, true, "isWalk");
						waitTime = 60;
						eventCount = 120;
						break;
				case 120:
						displayMessageText = "深いところまで来たみたいでやんすね。";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 30;
						eventCount = 130;
						break;
				case 130:
						displayMessageText = "トビラがあるな。\u3000あの子達はここに入ったのか？";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 50;
						eventCount = 140;
						break;
				case 140:
						// The shake set here stays on until resetShake in case 160, so it runs
						// through cases 150 and 160.
						CameraUpdate.setShake (1, 1);
						displayMessageText = "まずい、トビラが閉まるぞ！";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						waitTime = 30;
						eventCount = 150;
						break;
				case 150:
						displayMessageText = "いそげー！\u3000";
						clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
						updateMessageCount = 10;
						eventNezu.moveEventObject(new Vector2(7.0f,0), 5, true, true, "isWalk");
						eventGonza.moveEventObject(new Vector2(7.0f,0), 5, true, true, "isWalk");
						waitTime = 120;
						eventCount = 160;
						break;
				case 160:
						// Stops the shake before fading so it does not carry into the next scene.
						CameraUpdate.resetShake ();
						Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
						waitTime = 30;
						eventCount = 1000;
						break;

				// endScene sets eventCount itself, so the value set before the call is replaced at
				// once.
				case 1000:
						eventCount = 15000;
						endScene();
						break;
				}
		}

		public void disposeThisScene(){
				// Unity objects convert to false when null or destroyed, so these guards skip any
				// character that was never spawned in this run.
				if(eventOsushi)	eventOsushi.setFadeout();
				if(eventRumia)	eventRumia.setFadeout();
				if(eventGonza)	eventGonza.setFadeout();
				if(eventNezu)	eventNezu.setFadeout();
				if(eventBunapi)	eventBunapi.setFadeout();
				if(eventBush)	eventBush.setFadeout();
				// Removes scene-level objects by name, including the camera named here, before the
				// next scene is loaded.
				GameObject tmpObj = Module_ThisGame.getGameObjectFromName("SceneEvent");
				Destroy(tmpObj);
				GameObject tmpObj2 = Module_ThisGame.getGameObjectFromName(nameDoor);
				if(tmpObj2){
						Destroy(tmpObj2);
				}
				GameObject tmpObj3 = Module_ThisGame.getGameObjectFromName(nameDoor2);
				if(tmpObj3){
						Destroy(tmpObj3);
				}
				tmpObj = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
				Destroy(tmpObj);
		}

		public void endScene(){
				// The fade object is created before the scene objects are torn down.
				Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
				//処理を終了させる
				disposeThisScene();
				waitTime = 10;
				eventCount = 2000;

				// Loads selectMap additively, so it is added on top of what remains rather than
				// replacing it; that is why disposeThisScene has to remove this scene's objects
				// first.
				Application.LoadLevelAdditive ("selectMap");			
		}

}
