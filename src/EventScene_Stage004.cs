/*
 * Plays a scripted cutscene in fixed-step ticks. FixedUpdate advances the message display, handles
 * clicks, then runs at most one step of executeNextCommand's state machine. Each step is a case
 * keyed by eventCount: it creates or moves characters and background objects, sets message text,
 * and picks the next case plus a tick delay in waitTime. Partway through, the backdrop changes by
 * swapping sprites, and the characters are recreated under the same names, so later cases rely on
 * references stored by earlier ones. The last step, or an outside call to endScene, fades out,
 * tears down through disposeThisScene and additively loads the selectMap scene.
 */
using UnityEngine;

/**
 * そして、ゴンザたちの冒険は続く…
 **/
public class EventScene_Stage004 : EventScene
{
	// キャラクター Rumia
	private EventScene_Character eventRumia = null; // ルーミア
	private EventScene_Character eventOsushi = null; // オスィ
	private EventScene_Character eventHukidashi = null; // フキダシ
	private EventScene_Character eventGonza = null; // ゴンザ
	private EventScene_Character eventNezu = null; // ねず吉
	private EventScene_Character eventBunapi = null; // ブンピィ
	private EventScene_Character eventBush = null; // やぶ
	private EventScene_Character eventFlush = null; // フラッシュ

	private EventScene_Character eventBushBunapi = null; // やぶ

	// シナリオイベントキャラクター
	private string storyRumia = "RumiaEvent"; // ルーミア
	/// <summary>
	/// Each string is both the object name handed to createScenarioEventCharacter and the key later
	/// passed to getGameObjectFromName, so the lookup only finds a character when both uses match
	/// exactly.
	/// </summary>
	private string storyOsushi = "OsushiEvent"; // オスィ
	private string storyHukidashi = "HukidashiEvent"; // フキダシ
	private string storyGonza = "GonzaEvent"; // ゴンザ
	private string storyNezu = "storyNezu"; // ねず吉
	private string storyBunapi = "storyBunapi"; // ブンピィ
	private string storyBush = "EventBush"; // やぶ
	private string storyFlush = "FlushEvent"; // フラッシュ

	private string storyBushBunapi = "stroyBushBunapi"; // やぶ

	/// <summary>
	/// Resets the inherited playback counters so the script starts at case 0 with no message in
	/// progress.
	/// </summary>
	void Start()
	{
		// イベントスクリプトカウントを初期化
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;

		// 初期値
		eventCount = 0;
		// A 100-tick lead-in: executeNextCommand decrements once per call, so case 0 first runs on
		// the 101st FixedUpdate, about two seconds at Unity's default 0.02 s fixed step.
		waitTime = 100;

		// ルーミアの石使用状態を初期化
		ThisGameGlobal.rumiaScene = 0;
	}

	/// <summary>
	/// Runs on the physics step, so every wait below is counted in fixed ticks, not rendered
	/// frames. The message update and click handling run first, so the gates checked in
	/// executeNextCommand see this tick's state.
	/// </summary>
	void FixedUpdate()
	{
		// 再生中のメッセージの更新
		updateMessage();
		// クリック時のイベント処理
		checkClicked();
		// 次のイベントスクリプトを実行
		executeNextCommand();
	}

	// 次のイベントスクリプトを実行
	public void executeNextCommand()
	{
		// The script stays paused while this count is above zero; every case that shows text sets
		// it to 10, so dialogue holds the script for as long as it stays positive.
		if (updateMessageCount > 0)
		{
			return;
		}
		if (isMessageWaiting)
		{
			return;
		}
		// The delay only counts down once both message gates are clear, so a waitTime set together
		// with a message starts after the message ends. Example: case 20 sets waitTime 20, so case
		// 21 runs on the 21st clear tick, counting the tick that finds it at zero.
		if (waitTime > 0)
		{
			waitTime--;
			return;
		}
		
		Debug.Log("event :" + eventCount);
		
		// Case numbers only mark order; the gaps leave room for new steps. Each case must set
		// eventCount to its successor, otherwise the same case repeats on every clear tick.
		// waitTime is always zero when a case executes, so a case that sets no waitTime lets its
		// successor run as soon as the gates clear.
		switch (eventCount)
		{
		/********** 海エリア **********/
		case 0:
			// 海エリアに切り替える
			Module_ThisGame.getSpriteRendererFromName("op_bg").sprite = 
				Module_ThisGame.getSpriteFromSigle("Sprites/Opening/scene_bg2");
			// Swaps both the backdrop and its mask sprite; case 180 swaps the same pair of
			// renderers to scene_bg1 and scene_mask1.
			Module_ThisGame.getSpriteRendererFromName("scene_mask1").sprite =
				Module_ThisGame.getSpriteFromSigle("Sprites/Stage/scene_mask2");

			// 背景に木を生成
			Module_ThisGame.createScenarioBGObject(new Vector3(-2.35f, 0.5f, 0.0f), "tree1",
			                                       "Sprites/Ending/scene_obj1", 10, 100, 
			                                       new Vector3(), "Prefabs/SceneBGObject");
			
			// BGMを再生
			Module_ThisGame.audioBGM_Play("07_sanpo", 0.3f);

			// No waitTime is set here, so case 10 follows on the next clear tick.
			eventCount = 10;
			break;

		case 10:
			// ルーミアを作成
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-0.5f, 0.4f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyRumia, 0, 0, "Prefabs/EventScene_Character");
			// The character is found again by the name it was created with, and its
			// EventScene_Character component is kept; cases 30 to 170 use this reference until
			// case 200 replaces it.
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.setAnimation("isSit");
			eventRumia.setOrderInLayer(102);
			
			// オスィを作成
			Module_ThisGame.createScenarioEventCharacter(new Vector3(0.5f, 0.2f, -1.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyOsushi, 2, 1, "Prefabs/EventScene_Character");
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setOrderInLayer(20);
			eventOsushi.setDirection(1);
			eventOsushi.setOrderInLayer(103);
			
			
			eventCount = 20;
			waitTime = 100;
			break;
			
		case 20:
			
			displayMessageText = "ここからは海で進めないね。\u3000どうしよう……？";
			// calcDisplayTime derives clickWaitTime from the text, with 2 as its second argument
			// in every call here; the same pair of lines follows each message in this script.
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 21;
			waitTime = 20;
			break;
			
		// ブンピィを作成して飛ばすぜ
		case 21:
			Module_ThisGame.createScenarioEventCharacter(new Vector3(4.5f, -0.2f, 0.0f),
			                                             new Vector3(2.0f, 2.0f, 2.0f), storyBunapi, 6, 0, "Prefabs/EventScene_Character");
			// eventBunapi is stored here and used by cases 30 and 40 until case 410 replaces it
			// with a second instance under the same name.
			eventBunapi = Module_ThisGame.getGameObjectFromName(storyBunapi).GetComponent<EventScene_Character>();
			eventBunapi.setDirection(0);
			eventBunapi.moveEventObject(new Vector2(-2.5f, 0.0f), 1, false, true, "isWalk");
			eventBunapi.setAnimation("isMove");
			eventBunapi.setOrderInLayer(101);

			eventCount = 30;
			waitTime = 120;
			break;

		case 30:
			// ブンピィとルーミアのアニメーションを止めるぜ
			eventBunapi.resetAnimation("isMove");
			eventRumia.resetAnimation("isSit");
			
			displayMessageText = "あっ、乗せてくれるの？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始

			eventCount = 31;
			waitTime = 30;
			break;

		case 31:
			// A pure pause that adds 50 ticks between the two lines of dialogue, on top of case
			// 30's 30-tick wait.
			eventCount = 32;
			waitTime = 50;
			break;
			
		case 32:
			displayMessageText = "ありがとっ、キノコさん！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 33;
			waitTime = 30;
			break;
		
		// ルーミアが乗るぜ
		case 33:
			// ルーミアが歩くぜ
			eventRumia.moveEventObject(new Vector2(1.5f, 0.0f), 1, true, true, "isWalk");

			eventCount = 34;
			waitTime = 30;
			break;

		// ルーミアのジャンプアニメーション
		case 34:
			eventRumia.resetAnimation("isWalk");
			// Second leg of the boarding move, issued one 30-tick wait after the walk started in
			// case 33.
			eventRumia.moveEventObject(new Vector2(1.7f, 0.0f), 4, true, true, "isJump");
			
			eventCount = 35;
			waitTime = 10;
			break;
			
		// OSU氏が乗るぜ
		case 35:
			eventOsushi.moveEventObject(new Vector2(1.5f, 0.0f), 3, true, true, "isWalk");
			
			eventCount = 40;
			waitTime = 100;
			break;
			
		// これから海を渡っていくぜ
		case 40:
			// The three moves below are issued on the same tick this message is started, so the
			// characters travel while the text is still counting up.
			displayMessageText = "この先はどんなところなんだろうね。\u3000ワクワクするね！";
			
			// ルーミアを移動させるぜ
			eventRumia.moveEventObject(new Vector2(4.0f, 0.0f), 2, false, true, "isWalk");
			// OSU氏も移動させるぜ
			eventOsushi.moveEventObject(new Vector2(4.0f, 0.0f), 2, false, true, "isWalk");
			// ブンピィも移動させるぜ
			eventBunapi.moveEventObject(new Vector2(4.0f, 0.0f), 2, true, false, "isMove");
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 50;
			waitTime = 120;
			break;
			
		// Changes the BGM and, with no waitTime set, continues to case 100 on the next clear tick.
		case 50:
			//　遺跡BGM再生
			Module_ThisGame.audioBGM_Play("debu", 0.3f);
			
			eventCount = 100;
			break;

		/********** 浜辺エリア **********/

		// 浜辺のエリアだぜ
		case 100:
			// ゴンザを作るぜ
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.9f, 0.4f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyGonza, 4, 0, "Prefabs/EventScene_Character");
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setDirection(1);
			eventGonza.setOrderInLayer(101);
			
			// eventGonza is moved right after creation, and eventNezu below in the same tick; case
			// 110 runs 140 ticks later.
			eventGonza.moveEventObject(new Vector2(4.0f, 0.0f), 6, true, true, "isWalk");

			// ねず吉を作るぜ
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.0f, 0.3f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyNezu, 5, 0, "Prefabs/EventScene_Character");
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.moveEventObject(new Vector2(4.0f, 0.0f), 6, true, true, "isWalk");
			
			// ねず吉の描画順を設定するぜ
			eventNezu.setOrderInLayer(102);
			
			
			eventCount = 110;
			waitTime = 140;
			break;

		case 110:
			
			eventNezu.setDirection(1);
			displayMessageText = "ねず吉「やばいでやんす！\u3000舟が行っちゃったでやんす！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 120;
			waitTime = 30;
			break;

		case 120:
			
			eventNezu.setDirection(0);
			eventNezu.moveEventObject(new Vector2(1.7f, 0.0f), 1, true, true, "isWalk");
			
			displayMessageText = "ねず吉「これは泳いで行くしかないでやんす！\u3000とびこむでやんす！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 130;
			// No waitTime here, so case 130 starts as soon as this message releases the gate; case
			// 130 does the same for case 140.
			break;
			
		// 続けてゴンザから喋ってやる
		case 130:
			
			//焦ったアニメを止める
			eventGonza.resetAnimation("isPanic");
			
			displayMessageText = "ゴンザ「えー！\u3000泳ぐのかー……」";
			eventGonza.moveEventObject(new Vector2(2.6f, 0.0f), 2, true, true, "isWalk");
			eventNezu.moveEventObject(new Vector2(0.5f, -0.2f), 2, false, true, "isWalk");
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 140;
			break;

		// ねず吉を泳がせるぜ
		case 140:
			
			eventNezu.setAnimation("isSwim");
			eventNezu.moveEventObject(new Vector2(4.8f, 0.0f), 2, false, true, "isWalk");
			
			displayMessageText = "ねず吉「おやぶん！\u3000ついてくるでやんす！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			waitTime = 60;
			eventCount = 150;
			break;
			
		// ねず吉が泳ぎ続ける間にゴンザを水際まで歩かせるぜ
		case 150:
			// Walks eventGonza toward the water while eventNezu is still swimming from case 140.
			eventGonza.moveEventObject(new Vector2(0.5f, -0.2f), 2, false, true, "isWalk");
			eventCount = 160;
			waitTime = 40;
			break;
			
		// ゴンザ泳がせるぜ
		case 160:
			
			eventGonza.setAnimation("isSwim");
			eventGonza.moveEventObject(new Vector2(4.5f, 0.0f), 2, false, true, "isWalk");
			
			waitTime = 160;
			eventCount = 170;
			break;

		case 170:
			// 画面フェードアウトして全員消すぜ
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
			// Fades every character created so far except eventBunapi. The references stay set,
			// and the same names are created again in cases 200 and 270.
			eventGonza.setFadeout();
			eventNezu.setFadeout();
			eventRumia.setFadeout();
			eventOsushi.setFadeout();
			// 木も消すぜ
			Destroy(Module_ThisGame.getGameObjectFromName("tree1"));
			
			eventCount = 180;
			waitTime = 10;
			break;
			
		case 180:
			// 遺跡エリアに切り替える
			Module_ThisGame.getSpriteRendererFromName("op_bg").sprite =
				Module_ThisGame.getSpriteFromSigle("Sprites/Opening/scene_bg1");
			Module_ThisGame.getSpriteRendererFromName("scene_mask1").sprite =
				Module_ThisGame.getSpriteFromSigle("Sprites/Stage/scene_mask1");
			
			waitTime = 10;
			eventCount = 190;
			break;
			
		// 全員をまた生成していく
		// 各部の背景フロアオブジェクト作成するぜ
		case 190:
			Module_ThisGame.createScenarioBGObject(new Vector3(-1.2f, 0.0f, 0.0f), "tree1",
			                                       "Sprites/Ending/scene_obj4", 10, 80, new Vector3(1.0f, 1.0f, 1.0f),
			                                       "Prefabs/SceneBGObject");
			
			Module_ThisGame.createScenarioBGObject(new Vector3(2.8f, -0.2f, 0.0f), "cave",
			                                       "Sprites/Ending/scene_obj5", 10, 90, new Vector3(1.0f, 1.0f, 1.0f),
			                                       "Prefabs/SceneBGObject");
			
			// やぶを作成
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-1.5f, 0.7f, 0.0f), new Vector3(0.7f, 0.7f, 1.0f),
			                                             storyBush, 7, 0, "Prefabs/EventScene_Character");
			// eventBush stays stored until disposeThisScene; cases 320 and 410 toggle its isMove
			// animation.
			eventBush = Module_ThisGame.getGameObjectFromName(storyBush).GetComponent<EventScene_Character>();

			eventBush.resetAnimation("isMove");
			eventBush.setOrderInLayer(100);
			
			waitTime = 10;
			eventCount = 200;
			break;
			
		case 200:
			// ルーミアを作成
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.5f, 0.4f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyRumia, 0, 0, "Prefabs/EventScene_Character");
			// Reassigns eventRumia, and eventOsushi below, to the newly created characters,
			// replacing the references from case 10.
			eventRumia = Module_ThisGame.getGameObjectFromName(storyRumia).GetComponent<EventScene_Character>();
			eventRumia.setOrderInLayer(101);
			
			// オスィを作成
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-3.8f, 0.2f, -1.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyOsushi, 2, 1, "Prefabs/EventScene_Character");
			eventOsushi = Module_ThisGame.getGameObjectFromName(storyOsushi).GetComponent<EventScene_Character>();
			eventOsushi.setOrderInLayer(102);
			eventOsushi.setDirection(1);
			
			// ルーミアとオスィを藪の前まで歩かせる
			eventRumia.moveEventObject(new Vector2(3.0f, 0.0f), 3, true, true, "isWalk");
			eventOsushi.moveEventObject(new Vector2(3.0f, 0.0f), 3, true, true, "isWalk");
			
			eventCount = 210;
			waitTime = 100;
			break;
			
		case 210:
			displayMessageText = "あっ！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 220;
			waitTime = 20;
			break;
			
		case 220:
			displayMessageText = "ここがお宝のある遺跡だね！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 230;
			waitTime = 10;
			break;
			
		case 230:
			
			eventRumia.setAnimation("isReadStonePlane");
			
			// フラッシュさせるぜ
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-2.38f, 0.3f, 0),
			                                             new Vector3(1.2f, 1.2f, 1.0f), storyFlush, 8, 0, "Prefabs/EventScene_Character");
			// eventFlush is only created here; case 240 fades it, and disposeThisScene calls
			// setFadeout on it again if the field still refers to a live object.
			eventFlush = Module_ThisGame.getGameObjectFromName(storyFlush).GetComponent<EventScene_Character>();
			// 120 is higher than any other order value passed to setOrderInLayer in this script.
			eventFlush.setOrderInLayer(120);
			
			displayMessageText = "石版の光が強くなってきてる。";
			eventOsushi.setDirection(0);
			eventOsushi.setAnimation("isBark");
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 240;
			waitTime = 10;
			break;
			
		case 240:
			// フラッシュを消すぜ
			eventFlush.setFadeout();
			eventRumia.resetAnimation("isReadStonePlane");
			displayMessageText = "よーし、入ってみよう！";

			// 進むぜ
			eventRumia.moveEventObject(new Vector2(5.0f, 0.0f), 4, true, true, "isWalk");
			eventOsushi.resetAnimation("isBark");
			eventOsushi.moveEventObject(new Vector2(5.0f, 0.0f), 4, true, true, "isWalk");
			eventOsushi.setDirection(1);
			
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 250;
			waitTime = 90;
			break;
			
		case 250:
			// ルーミアとOSU氏は消して見えなくするぜ
			eventOsushi.setFadeout();
			eventRumia.setFadeout();
			
			eventCount = 260;
			waitTime = 10;
			break;
			
		case 260:
			//　遺跡BGM再生
			Module_ThisGame.audioBGM_Play("debu", 0.3f);
			
			eventCount = 270;
			break;

			/********  ゴンザたち到着 *********/

		case 270:
			// ゴンザはまだいた
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.9f, 0.4f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f), storyGonza, 4, 0, "Prefabs/EventScene_Character");
			// Recreates eventGonza and eventNezu under the names used in case 100, replacing those
			// references; case 400 fades both.
			eventGonza = Module_ThisGame.getGameObjectFromName(storyGonza).GetComponent<EventScene_Character>();
			eventGonza.setOrderInLayer(101);
			eventGonza.setDirection(1);
			
			eventGonza.moveEventObject(new Vector2(4.0f, 0.0f), 1, true, true, "isWalk");
			
			// ねず吉もいるぜ
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-5.0f, 0.2f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyNezu, 5, 1, "Prefabs/EventScene_Character");
			eventNezu = Module_ThisGame.getGameObjectFromName(storyNezu).GetComponent<EventScene_Character>();
			eventNezu.setOrderInLayer(102);
			eventNezu.moveEventObject(new Vector2(4.0f, 0.0f), 2, true, true, "isWalk");
			
			eventCount = 280;
			waitTime = 140;
			break;

		case 280:
			displayMessageText = "ゴンザ「ふー……。\u3000なんとか舟につかまってここまで来れたな。」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始

			eventCount = 290;
			waitTime = 30;
			break;
			
		case 290:
			eventNezu.setDirection(1);
			displayMessageText = "ねず吉「サメにしっぽをかじられた時はあぶなかったやんすね！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 300;
			break;

		case 300:
			eventNezu.setDirection(0);
			displayMessageText = "ねず吉「それにしても、この遺跡は不気味でやんすね。\n\u3000\u3000\u3000オバケが出てきそうでやんす……。」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			waitTime = 60;
			eventCount = 310;
			break;
			
		case 310:
			eventNezu.setDirection(1);
			displayMessageText = "ゴンザ「なーに心配いらねえ！\n\u3000\u3000\u3000\u3000このゴンザ様がいればオバケなんぞチョチョイのチョイよ！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 311;
			waitTime = 40;
			break;
			
		case 311:
			Module_ThisGame.audioBGM_Play(string.Empty, 0.3f);
			
			waitTime = 60;
			eventCount = 320;
			break;

			/********** 遺跡再び **********/
		// 遺跡に向かって再び
		case 320:
			// やぶを動かすぜ
			eventBush.setAnimation("isMove");
			
			// Gives the eventBush animation 20 ticks before the characters react in case 330.
			waitTime = 20;
			eventCount = 330;
			break;
			
		case 330:
			
			eventGonza.moveEventObject(new Vector2(1.0f, 0.0f), 6, false, false, "isWalk");
			eventNezu.setDirection(1);
			eventNezu.moveEventObject(new Vector2(0.2f, 0.0f), 5, false, false, "isWalk");
			
			waitTime = 40;
			eventCount = 340;
			break;

		case 340:
			eventGonza.setDirection(0);
			waitTime = 30;
			eventCount = 350;
			break;
			
		case 350:
			eventNezu.moveEventObject(new Vector2(0.5f, 0.0f), 1, false, false, "isWalk");
			waitTime = 40;
			eventCount = 360;
			break;
			
		case 360:
			// Cases 360 to 380 set no waitTime, so each line follows as soon as the previous
			// message releases the gate; only case 390 adds a 120-tick wait.
			displayMessageText = "ねず吉「お、おやぶん……あ、あそこ！」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 370;
			break;
			
		case 370:
			displayMessageText = "ゴンザ「ね、ねず吉……。」";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 380;
			break;
			
		case 380:
			displayMessageText = "ゴンザ「にげろーーーーー！」";
			eventGonza.setDirection(1);
			eventGonza.moveEventObject(new Vector2(5.5f, 0.0f), 6, true, true, "isWalk");

			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 390;
			break;
			
		case 390:
			displayMessageText = "ねず吉「ひえーーー！」";
			eventNezu.setDirection(0);
			eventNezu.moveEventObject(new Vector2(5.5f, 0.0f), 6, true, true, "isWalk");

			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText, 2);
			updateMessageCount = 10; // メッセージ文字カウント更新開始
			
			eventCount = 400;
			waitTime = 120;
			break;

		case 400:
			// ゴンザとねず吉を消すぜ
			eventGonza.setFadeout();
			eventNezu.setFadeout();
			
			eventCount = 410;
			waitTime = 30;
			break;
			
		case 410:
			// ブンピィを出すぜ
			Module_ThisGame.createScenarioEventCharacter(new Vector3(-1.5f, 0.92f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f),
			                                             storyBunapi, 1, 1, "Prefabs/EventScene_Character");
			// A second instance under case 21's name; this reference replaces the first one, so
			// disposeThisScene only reaches this instance.
			eventBunapi = Module_ThisGame.getGameObjectFromName(storyBunapi).GetComponent<EventScene_Character>();
			eventBunapi.setDirection(1);
			eventBunapi.setOrderInLayer(99);

			// やぶのアニメ解除すんぞ
			eventBush.resetAnimation("isMove");
			// ブンピィを動かすぜ
			eventBunapi.moveEventObject(new Vector2(1.0f, 0.0f), 3, true, true, "isWalkWithNoScript");
			
			// 180 ticks, about 3.6 s at the default fixed step, for the move to play before case
			// 1000 ends the scene.
			waitTime = 180;
			eventCount = 1000;
			break;
			
		case 1000:
			
			// フェードアウトさせて、シーンを呼び出したところへ戻るぜ
			Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
	
			// The fade object is created before teardown, and disposeThisScene does not destroy it
			// by name.
			disposeThisScene();
			
			waitTime = 10;
			// No case handles 1001, so once waitTime reaches zero, each further call only logs the
			// count; endScene uses 2000 the same way.
			eventCount = 1001;
			
			// シーン読み込むぜ
			Application.LoadLevelAdditive("selectMap");
			break;
		}
	}
	
	// 管理している変数や生成したゲームオブジェクトを破棄していくよ
	public void disposeThisScene()
	{
		
		// イベントキャラクター
		if (eventOsushi)
		{
			// Unity's object-to-bool conversion is false for fields never assigned or already
			// destroyed, so this teardown can run at any step, whatever characters exist by then.
			eventOsushi.setFadeout();
		}
		if (eventRumia)
		{
			eventRumia.setFadeout();
		}
		if (eventGonza)
		{
			eventGonza.setFadeout();
		}
		if (eventNezu)
		{
			eventNezu.setFadeout();
		}
		if (eventBunapi)
		{
			eventBunapi.setFadeout();
		}
		if (eventBush)
		{
			eventBush.setFadeout();
		}
		if (eventFlush)
		{
			eventFlush.setFadeout();
		}
		
		// Destroy is deferred by Unity until the end of the current frame, so the caller's
		// remaining lines, including the scene load, still run after these calls.
		GameObject game_object = Module_ThisGame.getGameObjectFromName("SceneEvent");
		Destroy(game_object);

		game_object = Module_ThisGame.getGameObjectFromName("Title_Main Camera");
		Destroy(game_object);
		
	}
	
	/// <summary>
	/// Same teardown as case 1000, but callable from outside the script at any step. It sets
	/// eventCount to 2000, which no case handles, so the state machine only logs after this.
	/// </summary>
	public void endScene()
	{
		// フェードアウトさせるよ
		Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
		
		disposeThisScene();
		
		waitTime = 10;
		eventCount = 2000;
		
		// シーン読み込むよ
		Application.LoadLevelAdditive("selectMap");
	}
}
