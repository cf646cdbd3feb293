/*
 * Sets up a stage when its scene starts, then runs the opening fade-ins and the idle hint text on
 * the fixed-step clock. Start picks the background sprite, places the character, loads the stage's
 * items and title, and arms two countdowns. After that, FixedUpdate runs fadeinBG, characterFadein
 * and updateMessages in that order on every step. fadeinBG collects SpriteRenderers once and
 * raises the alpha of those whose names start with "Stage_" from 0 to 1. characterFadein brings
 * the character up to full alpha and shows the instructions, and updateMessages shows a
 * stage-specific random line every 200 steps once the scene state reads 2.
 */
using UnityEngine;

public class StageMain : MonoBehaviour {
	/* ----------------------------------------
	 *  ステージ開始時のデータをセットアップするクラス。
	 *  
	---------------------------------------- */ 
	private int countForInit;
	/// <summary>
	/// Starts at 324 slots; fadeinBG writes one slot per SpriteRenderer found and grows it when
	/// more are found.
	/// </summary>
	private SpriteRenderer[] sprForOpacity = new SpriteRenderer[324];
	
	/// <summary>
	/// Start sets this to 200. characterFadein decrements before its switch, so the first fixed
	/// step sees 199: the alpha changes land on steps 1, 12, 14, 16, 18 and 20, and the
	/// instructions on step 100.
	/// </summary>
	private int countForFadeIn;
	
	/// <summary>
	/// Number of steps to wait before the first random message once the scene state is 2. After
	/// each firing, updateMessages reloads it with 200 instead.
	/// </summary>
	private int messageDisplayCount = 120;
	
	/// <summary>
	/// Public static switch that suppresses random messages. While it is true the countdown still
	/// reloads, so each skipped message costs a full 200-step interval.
	/// </summary>
	public static bool isMessageStop = false;
	
	void Start () {
		
		// Cleared on every stage start because a static field keeps its value across scene loads,
		// so a stop set during an earlier stage would otherwise carry over.
		isMessageStop = false;
		
		// Chooses the background from the stage number: 30 and 40 get bg2, 55–59 get bg3, 60–64
		// get bg4 and 65–74 get bg5. Any other stage, such as 31 or 50, keeps whatever sprite
		// Stage_BackGround already has.
		if (ThisGameGlobal.rumiaStageNum == 30 || ThisGameGlobal.rumiaStageNum == 40) {
			SpriteRenderer render = Module_ThisGame.getSpriteRendererFromName("Stage_BackGround");
			render.sprite = Module_ThisGame.getSpriteFromSigle("Sprites/Stage/bg2");
			
		} else if (ThisGameGlobal.rumiaStageNum >= 55 && ThisGameGlobal.rumiaStageNum <= 59) {
			SpriteRenderer render = Module_ThisGame.getSpriteRendererFromName("Stage_BackGround");
			render.sprite = Module_ThisGame.getSpriteFromSigle("Sprites/Stage/bg3");
			
		} else if (ThisGameGlobal.rumiaStageNum >= 60 && ThisGameGlobal.rumiaStageNum <= 64) {
			SpriteRenderer render = Module_ThisGame.getSpriteRendererFromName("Stage_BackGround");
			render.sprite = Module_ThisGame.getSpriteFromSigle("Sprites/Stage/bg4");
			
		} else if (ThisGameGlobal.rumiaStageNum >= 65 && ThisGameGlobal.rumiaStageNum <= 74) {
			SpriteRenderer render = Module_ThisGame.getSpriteRendererFromName("Stage_BackGround");
			render.sprite = Module_ThisGame.getSpriteFromSigle("Sprites/Stage/bg5");
		}
		
		//ゲームステータスをステージ画面に
		ThisGameGlobal.rumiaScene = 1;		
Debug.Log("StageMain:" + ThisGameGlobal.rumiaStageNum);
		//ルーミアの初期ポジション
		ControlRumia.setStartPosition(ThisGameGlobal.rumiaStageNum);
		
		//フェードインの際、最初に歩くかどうか
		ThisGameGlobal.rumiaWalkWhenFadeInStage = false;
		
		//ステージのアイテム一覧をセット
		GameItems.setGameItems(ThisGameGlobal.rumiaStageNum);
		
		//ステージナンバーの表示
		StageNameControl.setStageNameControl(ThisGameGlobal.rumiaStageNum);
		
		// Both counters start on the same step. The character fades in over steps 1–20, the
		// background stays hidden until step 44 and then fades in over steps 45–90, and each
		// counter then runs down to 0 and goes idle.
		countForInit = 100;				//ステージ開始＆アイテムの表示
		countForFadeIn = 200;			//キャラクタの表示＆メッセージ
	}
	
	/// <summary>
	/// Order matters on the first step: fadeinBG gathers the renderers and hides the Stage_ sprites
	/// in the same step that characterFadein gives the character alpha 0.2.
	/// </summary>
	void FixedUpdate () {
		
		fadeinBG();
		
		characterFadein();

		updateMessages();
	}
	
	public void characterFadein() {
		// Stops at 0 so the counter never goes negative and no case is hit twice.
		if (countForFadeIn <= 0) return;
		countForFadeIn--;
		
		switch (countForFadeIn) {
		// First step only: turns gravity off, optionally starts a walk, and shows the character at
		// alpha 0.2. The following cases raise the alpha two counts apart until it reaches 1 at
		// count 180, the 20th step.
		case 199:
			ControlRumia.setGravity(false);
			
			//歩く設定ならウォークしながらFadeInをする
			if (ThisGameGlobal.rumiaStageNum != 0 && ThisGameGlobal.rumiaWalkWhenFadeInStage) {
				// The walk starts in the same step the character first becomes visible. Stage 0
				// never walks, even when the flag is set.
				ControlRumia.controlPlayer_Walk(1f, 0f, "isWalk", 1);
			}
			
			//キャラクタの表示
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 0.2f);
			break;
		case 188:
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 0.3f);
			break;
		case 186:
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 0.5f);
			break;
		case 184:
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 0.7f);
			break;
		case 182:
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 0.9f);
			break;
		case 180:
			ThisGameGlobal.rumia_spr.color = new Color(1, 1, 1, 1f);
			break;
			
		//操作説明
		case 100:
			// Instruction text, shown once at count 100, which is the 100th fixed step. It goes to
			// the plain startPowerMessage with 60, whereas updateMessages uses the muted-sound
			// variant with 120.
			string msg = "アイテムを使ってルーミアをゴールまで導きましょう。\n「スタート」を押すとルーミアが移動開始します。";
			
			Module_ThisGame.startPowerMessage(msg, 60, "MessageWindowLabel");

			break;
		}
	}
	
	// 背景のフェードイン＆初期化
	public void fadeinBG() {
		// Returns once the countdown reaches 0. From count 9 down to 0 the method still runs but
		// matches no case.
		if (countForInit == 0) return;
		countForInit--;
		
		// Runs only on the first step, when 100 has just become 99. Resources.FindObjectsOfTypeAll
		// also returns inactive objects and loaded assets, so Stage_ sprites that are switched on
		// later are still in the list.
		if (countForInit == 99) {
			int ix = 0;
			
			foreach (SpriteRenderer sr in Resources.FindObjectsOfTypeAll<SpriteRenderer>()) {
				// Grows by another 324 slots each time the array fills. With 400 renderers it
				// resizes once, at ix 324, to 648 slots, leaving slots 400–647 null for setOpacity
				// to skip.
				if (ix == sprForOpacity.Length) System.Array.Resize(ref sprForOpacity, ix + 324);
				sprForOpacity[ix] = sr;
				ix++;
			}
		}
		
		// The alpha holds at 0 from step 1 to step 44, then rises by 0.1 every 5 steps from count
		// 55 to count 10, reaching full opacity on step 90.
		switch (countForInit) {
		case 99:
			// Alpha 0 hides every Stage_ sprite, including the background chosen in Start and the
			// title set by StageNameControl.
			setOpacity(new Color(1, 1, 1, 0.0f));
			break;
		case 55:
			setOpacity(new Color(1, 1, 1, 0.1f));
			break;
		case 50:
			setOpacity(new Color(1, 1, 1, 0.2f));
			break;
		case 45:
			setOpacity(new Color(1, 1, 1, 0.3f));
			break;
		case 40:
			setOpacity(new Color(1, 1, 1, 0.4f));
			break;
		case 35:
			setOpacity(new Color(1, 1, 1, 0.5f));
			break;
		case 30:
			setOpacity(new Color(1, 1, 1, 0.6f));
			break;
		case 25:
			setOpacity(new Color(1, 1, 1, 0.7f));
			break;
		case 20:
			setOpacity(new Color(1, 1, 1, 0.8f));
			break;
		case 15:
			setOpacity(new Color(1, 1, 1, 0.9f));
			break;
		case 10:
			setOpacity(new Color(1, 1, 1, 1.0f));
			break;
		}
	}
	
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ内の全部の階層中の、「Stage_」が付く名前のスプライトを設定する	
	---------------------------------------- */ 
	public void setOpacity(Color _color) {

		// Walks the whole array, including the null tail left by growth and any slot whose object
		// has since been destroyed, which Unity's overloaded == also reports as null.
		for (int ix = 0; ix < sprForOpacity.Length; ix++) {

			if (sprForOpacity[ix] == null) continue;
			
			// The name must be longer than 6 characters and start with Stage_. A renderer named
			// exactly Stage_ is therefore left alone, and Substring never sees a name that is too
			// short. Stage_BackGround and Stage_stageName both match.
			if (sprForOpacity[ix].name.Length > 6 && sprForOpacity[ix].name.Substring(0,6) == "Stage_") {
				sprForOpacity[ix].color = _color;
			}
		}
	}
	
	// ----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ランダムメッセージ関連のスクリプトをここへ纏める
	---------------------------------------- */ 
	public void updateMessages() {

		// Does nothing unless the scene state is 2. Start sets it to 1, so the countdown does not
		// advance during the opening.
		if (ThisGameGlobal.rumiaScene != 2 ) return;
		
		// The initial 120-step wait counts only while the state is 2, and it is not restored if
		// the state later leaves 2 and comes back.
		if (messageDisplayCount > 0) {
			messageDisplayCount--;
			return;
		}

		// The int overload of Random.Range excludes its upper bound, so this is always 200 steps
		// between messages.
		messageDisplayCount = UnityEngine.Random.Range(200,201);
		
		// Checked after the reload, so while messages are stopped the timer keeps cycling and a
		// message can only appear at the end of an interval.
		if (isMessageStop) return;
		
		string msg = getRandomMessages(ThisGameGlobal.rumiaStageNum);

		Module_ThisGame.startPowerMessageMuteSE(msg, 120, "MessageWindowLabel");
	}


	//----------------------------------------------------------------------
	/* ----------------------------------------
	 * ステージ番号から、ランダムメッセージを返す
	---------------------------------------- */ 
	public string getRandomMessages(int _stageNum) {

		string msg = string.Empty;
		
		// Maps stage numbers to message sets: three stages per set for 0–42 in steps of ten, five
		// per set for 50–69, 70–73 to set 010, and 74 alone to the last set. Any unlisted number,
		// such as 3 or 75, falls back to set 001.
		switch (_stageNum) {
			//入門の森
		case 0: case 1: case 2:
			msg =  getRandomMessage_Stage001();
			break;
			
			//さわやかの森
		case 10: case 11: case 12:
			msg =  getRandomMessage_Stage002();
			break;
			
			//くみたての森
		case 20: case 21: case 22:
			msg =  getRandomMessage_Stage003();
			break;
			
			//さまよいの森
		case 30: case 31: case 32:
			msg =  getRandomMessage_Stage004();
			break;
			
			//ひよっこの峠
		case 40: case 41: case 42:
			msg =  getRandomMessage_Stage005();
			break;

		case 50: case 51: case 52: case 53: case 54:
			msg =  getRandomMessage_Stage006();
			break;
			
		case 55: case 56: case 57: case 58: case 59:
			msg =  getRandomMessage_Stage007();
			break;
		
		case 60: case 61: case 62: case 63: case 64:
			msg =  getRandomMessage_Stage008();
			break;

		case 65: case 66: case 67: case 68: case 69:
			msg =  getRandomMessage_Stage009();
			break;

		case 70: case 71: case 72: case 73:
			msg =  getRandomMessage_Stage010();
			break;

		case 74:
			msg =  getRandomMessage_Stage0Last();
			break;
			
		default:
			msg =  getRandomMessage_Stage001();
			break;
		}
		return msg;
	}
	
	//----------------------------------------------------------------------
	/* ----------------------------------------
	 * ステージ001のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage001() {

		string msg = string.Empty;
		// The int overload excludes 18, so msgNum runs 1–17 and hits each case. The default, which
		// returns an empty string, is only reached if the bound and the case count drift apart, so
		// raise the bound when adding a message. The same rule holds in every set below.
		int msgNum = UnityEngine.Random.Range(1, 18);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山は魔法使いのたまご達が修行する場所として" + "\n" + "利用されています。";
			break;
		case 2:
			msg = "スライムは近づくと戦いを挑んできます。" + "\n" + "でも弱いので倒せます。";
			break;
		case 3:
			msg = "魔法使いはほうきで空を自由に飛ぶことができます。";
			break;
		case 4:
			msg = "スイッチを押すと魔方陣が出現します。";
			break;	
		case 5:
			msg = "三日月山にはふしぎな生き物がたくさん住んでいます。";
			break;
			
		case 6:
			msg = "ルーミアの持っているほうきは、" + "\n" + "おかあさんから貰いました。";
			break;
		case 7:
			msg = "ルーミアのおこづかいは50シリングです。";
			break;
		case 8:
			msg = "ルーミアは火の魔法が得意です。";
			break;
		case 9:
			msg = "この付近はおいしいベリーがあるようです。";
			break;
		case 10:
			msg = "魔方陣は起動していれば誰でも使うことができます。";
			break;	
			
		case 11:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 12:
			msg = "ブナピーは優しい性格で、あたたかいところが好きです。";
			break;
		case 13:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "陽気なアリさん達が住んでいます。";
			break;
		case 14:
			msg = "三日月山の東には「ナイトシティ」があります。" + "\n" + "一日中夜の世界です。";
			break;
		case 15:
			msg = "ルーミアの好きなものは、" + "\n" + "おかあさんお手製のキャロットパイです。";
			break;
	
		case 16:
			msg = "スイッチを踏むと魔方陣が有効になります。";
			break;
	
		case 17:
			msg = "ほうきで空を自由に飛ぶことができますが、" + "\n" + "ルーミアはあまり得意ではありません。";
			break;
			
		default:
			break;
		}
		return msg;
	}
		
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ002のメッセージ
	---------------------------------------- */
	public string getRandomMessage_Stage002() {

		string msg = string.Empty;
		// Same 1–17 range and the same seventeen messages as set 001.
		int msgNum = UnityEngine.Random.Range(1, 18);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山は魔法使いのたまご達が修行する場所として" + "\n" + "利用されています。";
			break;
		case 2:
			msg = "スライムは近づくと戦いを挑んできます。" + "\n" + "でも弱いので倒せます。";
			break;
		case 3:
			msg = "魔法使いはほうきで空を自由に飛ぶことができます。";
			break;
		case 4:
			msg = "スイッチを押すと魔方陣が出現します。";
			break;	
		case 5:
			msg = "三日月山にはふしぎな生き物がたくさん住んでいます。";
			break;
			
		case 6:
			msg = "ルーミアの持っているほうきは、" + "\n" + "おかあさんから貰いました。";
			break;
		case 7:
			msg = "ルーミアのおこづかいは50シリングです。";
			break;
		case 8:
			msg = "ルーミアは火の魔法が得意です。";
			break;
		case 9:
			msg = "この付近はおいしいベリーがあるようです。";
			break;
		case 10:
			msg = "魔方陣は起動していれば誰でも使うことができます。";
			break;	
			
		case 11:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 12:
			msg = "ブナピーは優しい性格で、あたたかいところが好きです。";
			break;
		case 13:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "陽気なアリさん達が住んでいます。";
			break;
		case 14:
			msg = "三日月山の東には「ナイトシティ」があります。" + "\n" + "一日中夜の世界です。";
			break;
		case 15:
			msg = "ルーミアの好きなものは、" + "\n" + "おかあさんお手製のキャロットパイです。";
			break;
	
		case 16:
			msg = "スイッチを踏むと魔方陣が有効になります。";
			break;
	
		case 17:
			msg = "ほうきで空を自由に飛ぶことができますが、" + "\n" + "ルーミアはあまり得意ではありません。";
			break;
			
		default:
			break;
		}
		return msg;
	}
		
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ003のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage003() {

		string msg = string.Empty;
		// Bound 14 gives 1–13, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 14);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山は魔法使いのたまご達が修行する場所として" + "\n" + "利用されています。";
			break;
		case 2:
			msg = "魔法使いはほうきで空を自由に飛ぶことができます。";
			break;
		case 3:
			msg = "ルーミアの嫌いなものはお勉強です。";
			break;
			
		case 4:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 5:
			msg = "ブナピーは優しい性格で、あたたかいところが好きです。";
			break;
			
		case 6:
			msg = "三日月山にはいたる所に木箱が放置されています。";
			break;
		case 7:
			msg = "放置されている木箱は、" + "\n" + "木箱を作り出す魔法で作られたものです。";
			break;
		case 8:
			msg = "置いてある木箱は乗る事もできます。";
			break;
		
		case 9:
			msg = "ブナピーは近づいても戦いを挑んできません。" + "\n" + "基本的に無害です。";
			break;
		case 10:
			msg = "スイッチを踏むと魔方陣が有効になります。";
			break;
		case 11:
			msg = "ほうきで空を自由に飛ぶことができますが、" + "\n" + "ルーミアはあまり得意ではありません。";
			break;
			
		case 12:
			msg = "氷の魔法はルーミアが最近習得した魔法です。";
			break;
		case 13:
			msg = "凍ったスライムは翌日には元通りになっています。";
			break;
			
		default:
			break;
		}
		return msg;
	}
		
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ004のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage004() {

		string msg = string.Empty;
		// Bound 16 gives 1–15, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 16);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山は魔法使いのたまご達が修行する場所として" + "\n" + "利用されています。";
			break;
		case 2:
			msg = "ルーミアはいたずら好きです。" + "\n" + "魔法を使ってイタズラをする事があります。";
			break;
		case 3:
			msg = "ルーミアのおかあさんも魔法使いです。";
			break;
		case 4:
			msg = "ルーミアのおこづかいは50シリングです。";
			break;	
		case 5:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "陽気なアリさん達が住んでいます。";
			break;
			
		case 6:
			msg = "ほうきで空を自由に飛ぶことができますが、" + "\n" + "ルーミアはあまり得意ではありません。";
			break;
		case 7:
			msg = "氷の魔法はルーミアが最近習得した魔法です。";
			break;
		case 8:
			msg = "南の岬は高低差のあるちょっと危険な所です。" + "\n" + "普通の人は足を踏み入れません。";
			break;
		case 9:
			msg = "ルーミアの好きなものは、" + "\n" + "おかあさんの作ってくれるキャロットパイです。";
			break;
	
		case 10:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 11:
			msg = "遠い所へおでかけするので、パンを持ってきました。";
			break;
		case 12:
			msg = "魔方陣は誰でも入ることができます。" + "\n" + "ときどき、ブナピーが入って遊んでいるようです。";
			break;

		case 13:
			msg = "おこづかいを貯めてキレイなブローチを買いました。";
			break;
		case 14:
			msg = "ルーミアはいつかは木箱の魔法を覚えたいと思っています。";
			break;
		case 15:
			msg = "凍ったスライムは翌日には元通りになっています。";
			break;
			
		default:
			break;
		}
		return msg;
	}
		
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ005のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage005() {

		string msg = string.Empty;
		// Bound 18 gives 1–17, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 18);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山は魔法使いのたまご達が修行する場所として" + "\n" + "利用されています。";
			break;
		case 2:
			msg = "ルーミアは魔法使いのたまごです。" + "\n" + "いつか立派な魔法使いになれることを夢見ています。";
			break;
		case 3:
			msg = "三日月山の東には「ナイトシティ」があります。" + "\n" + "一日中夜の世界です。";
			break;
		case 4:
			msg = "ほうきで空を自由に飛ぶことができますが、" + "\n" + "ルーミアはあまり得意ではありません。";
			break;
		case 5:
			msg = "ルーミアはイヌ派、ネコ派でいうとイヌ派です。";
			break;
			
		case 6:
			msg = "ルーミアはいつかは世界中を旅してみたいと思っています。";
			break;
		case 7:
			msg = "とんがり岬は遠い所なので滅多に訪れません。";
			break;
		case 8:
			msg = "各地域にひとつずつ、宝石が隠されているようです。";
			break;
		case 9:
			msg = "宝石をすべて集めると追加ステージが開かれます。";
			break;
	
		case 10:
			msg = "キャプテンコックの宝の地図は、" + "\n" + "お家に大事にしまっておいてあります。";
			break;
		case 11:
			msg = "友達になったワンちゃんの名前は「ラッキー」です。";
			break;
		case 12:
			msg = "ルーミアのおかあさんが作ってくれた" + "\n" + "栗ごはんはとってもおいしかったです。";
			break;

		case 13:
			msg = "宝箱に入っていた参考書は" + "\n" + "お家に大事にしまっておいてあります。";
			break;
		case 14:
			msg = "帰りが遅くなるとルーミアのおかあさんに叱られます。";
			break;
		case 15:
			msg = "とんがり岬にはときどき星が降ります。";
			break;
		case 16:
			msg = "凍ったスライムは翌日には元通りになっています。";
			break;
		case 17:
			msg = "ルーミアのレベルは3です。　ひよっこ魔法使いです。" + "\n" + "それでも、行動力は一人前です。";
			break;
			
		default:
			break;
		}
		return msg;
	}
	//----------------------------------------------------------------------	
	/* ----------------------------------------
	 * ステージ006のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage006() {

		string msg = string.Empty;
		// Bound 17 gives 1–16, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 17);
		
		switch (msgNum) {
		case 1:
			msg = "三日月山には魔物が出没することがあります。";
			break;
		case 2:
			msg = "ルーミアはイヌ派、ネコ派でいうとイヌ派です。";
			break;
		case 3:
			msg = "遠い所へおでかけするので、パンを持ってきました。";
			break;
		case 4:
			msg = "食べると魔力が一時的に上がる「まほうの実」があります。" + "\n" + "とっても酸っぱいです。";
			break;
		case 5:
			msg = "この世界にはファイトの実というくだものがあります。" + "\n" + "食べると力が上がりますがルーミアは食べられません。";
			break;
		case 6:
			msg = "森に住むくまごろうという名前の熊さんが居ます。 " + "\n" + "ルーミアの友達です。";
			break;
		case 7:
			msg = "くまごろうはバットを持ってスイングして遊んでいます。";
			break;
		case 8:
			msg = "三日月山のふもとには村があります。" + "\n" + "ルーミアの友達もいます。";
			break;
		case 9:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "最近ネズミ達に食べ物を持ち去られたようです。";
			break;
		case 10:
			msg = "ブナピーとくまごろうは友達のようです。" + "\n" + "よく二人(?)で遊んでいます。";
			break;
		case 11:
			msg = "ルーミアのレベルは3です。　ひよっこ魔法使いです。" + "\n" + "それでも、行動力は一人前です。";
			break;
		case 12:
			msg = "三日月山には四季があります。" + "\n" + "今は秋の季節です。";
			break;
		case 13:
			msg = "ラッキーは狭いところが好きで、" + "\n" + "よく木箱の中に入ってます。";
			break;
		case 14:
			msg = "ラッキーの好きな食べ物は" + "\n" + "三日月山でよく採れるベリーです。";
			break;	
		case 15:
			msg = "夜になると魔法の力が強くなる気がします。";
			break;
		case 16:
			msg = "ダッシュは途中にあるものは気にしません。" + "\n" + "ひたすら真っ直ぐ進みます。";
			break;
		default:
			break;
		}
		return msg;
	}
	//-----------------------------------
	/* ----------------------------------------
	 * ステージ007のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage007() {
		
		string msg = string.Empty;
		// Bound 15 gives 1–14, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 15);
		
		switch (msgNum) {
		case 1:
			msg = "おこづかいを貯めてキレイなブローチを買いました。";
			break;
		case 2:
			msg = "食べると魔力が一時的に上がる「まほうの実」があります。" + "\n" + "とっても酸っぱいです。";
			break;
		case 3:
			msg = "この世界にはファイトの実というくだものがあるようです。" + "\n" + "食べると力が上がりますがルーミアは食べられません。";
			break;
		case 4:
			msg = "森に住むくまごろうという名前の熊さんが居ます。 " + "\n" + "ルーミアの友達です。";
			break;
		case 5:
			msg = "くまごろうはバットを持ってスイングして遊んでいます。";
			break;
		case 6:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "最近ネズミ達に食べ物を持ち去られたようです。";
			break;
		case 7:
			msg = "ブナピーとくまごろうは友達のようです。" + "\n" + "よく二人(?)で遊んでいます。";
			break;

		case 8:
			msg = "ラッキーは狭いところが好きで、" + "\n" + "よく木箱の中に入ってます。";
			break;
		case 9:
			msg = "三日月山に生息している" + "\n" + "水色の生き物の名前は「スライムゼリー」です。";
			break;
		case 10:
			msg = "夜になると魔法の力が強くなる気がします。";
			break;
		case 11:
			msg = "ダッシュは途中にあるものは気にしません。" + "\n" + "ひたすら真っ直ぐ進みます。";
			break;
		case 12:
			msg = "一時停止中は、歌を口ずさんでいます。";
			break;

		case 13:
			msg = "拾った石版は思ったより重たくありませんでした。";
			break;
		case 14:
			msg = "ゴンザはよく落し物をします。";
			break;
		
		default:
			break;
		}
		return msg;
	}

	//-----------------------------------
	/* ----------------------------------------
	 * ステージ008のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage008() {

		string msg = string.Empty;
		// Bound 21 gives 1–20, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 21);
		
		switch (msgNum) {
		case 1:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 2:
			msg = "魔方陣は誰でも入ることができます。" + "\n" + "ときどき、ブナピーが入って遊んでいるようです。";
			break;
		case 3:
			msg = "森に住むくまごろうという名前の熊さんが居ます。 " + "\n" + "ルーミアの友達です。";
			break;
		case 4:
			msg = "くまごろうはバットを持ってスイングして遊んでいます。";
			break;
		case 5:
			msg = "三日月山の西には「アリ達の住む村」があります。" + "\n" + "最近ネズミ達に食べ物を持ち去られたようです。";
			break;
		case 6:
			msg = "ブナピーとくまごろうは友達のようです。" + "\n" + "よく二人(?)で遊んでいます。";
			break;
			
		case 7:
			msg = "ゴンザはこの世界の魔王の手下です。";
			break;
		case 8:
			msg = "ゴンザの子分にリスの「ねず吉」がいます。" + "\n" + "ねず吉は自分がネズミだと思っているようです。";
			break;
		case 9:
			msg = "ゴンザのかぶっている帽子はお気に入りの帽子です。" + "\n" + "道端で落ちているのを拾いました。";
			break;
		case 10:
			msg = "ゴンザは、ねずみとりに3回かかったことがあります。";
			break;


		case 11:
			msg = "ラッキーは狭いところが好きで、" + "\n" + "よく木箱の中に入ってます。";
			break;
		case 12:
			msg = "ゴンザはかつてこの世界の勇者と戦った事があります。";
			break;
		case 13:
			msg = "ねず吉はゴンザのようになりたいと思っています。";
			break;
		case 14:
			msg = "ねず吉は実は怖がりです。" + "\n" + "一人では眠れないのでゴンザと一緒に寝ています。";
			break;	
			
			
		case 15:
			msg = "夜になると魔法の力が強くなる気がします。";
			break;
		case 16:
			msg = "ダッシュは途中にあるものは気にしません。" + "\n" + "ひたすら真っ直ぐ進みます。";
			break;
		case 17:
			msg = "一時停止中は、おやつに何を食べようか考えています。";
			break;
		case 18:
			msg = "舟に乗せてくれたブナピーは、レベル10です。" + "\n" + "ブナピー界では有名な冒険家レベルです。";
			break;

		case 19:
			msg = "ブナピーは人の言葉を喋ることができます。" + "\n" + "賢い生物です。";
			break;
		case 20:
			msg = "実はルーミアは天気予測の魔法が使えます。" + "\n" + "三日月山のふもとの村の方に重宝されています。";
			break;
		
		default:
			break;
		}
		return msg;
	}
	//-----------------------------------
	/* ----------------------------------------
	 * ステージ009のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage009() {

		string msg = string.Empty;
		// Bound 19 gives 1–18, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 19);
		
		switch (msgNum) {
		case 1:
			msg = "おおきなキノコの生き物は「ブナピー」です。";
			break;
		case 2:
			msg = "森に住むくまごろうという名前の熊さんが居ます。 " + "\n" + "ルーミアの友達です。";
			break;
		case 3:
			msg = "くまごろうはバットを持ってスイングして遊んでいます。";
			break;
		case 4:
			msg = "ブナピーとくまごろうは友達のようです。" + "\n" + "よく二人(?)で遊んでいます。";
			break;
			
		case 5:
			msg = "ゴンザはこの世界の魔王の手下です。";
			break;
		case 6:
			msg = "ゴンザの子分にリスの「ねず吉」がいます。" + "\n" + "ねず吉は自分がネズミだと思っているようです。";
			break;
		case 7:
			msg = "ゴンザのかぶっている帽子はお気に入りの帽子です。" + "\n" + "道端で落ちているのを拾いました。";
			break;
		case 8:
			msg = "ゴンザは、ねずみとりに3回かかったことがあります。";
			break;


		case 9:
			msg = "ラッキーの好きな食べ物は" + "\n" + "三日月山でよく採れるベリーです。";
			break;
		case 10:
			msg = "ゴンザはかつてこの世界の勇者と戦った事があります。";
			break;
		case 11:
			msg = "ねず吉はゴンザのようになりたいと思っています。";
			break;
		case 12:
			msg = "ねず吉は実は怖がりです。" + "\n" + "一人では眠れないのでゴンザと一緒に寝ています。";
			break;	
			
			
		case 13:
			msg = "ダッシュは途中にあるものは気にしません。" + "\n" + "ひたすら真っ直ぐ進みます。";
			break;
		case 14:
			msg = "一時停止中は、歌を口ずさんでいます。";
			break;
		case 15:
			msg = "遺跡の中は意外とキレイです。" + "\n" + "手入れが行き届いているようです。";
			break;
		case 16:
			msg = "ブナピーは人の言葉を喋ることができます。" + "\n" + "賢い生物です。";
			break;
			
		case 17:
			msg = "ブナピーは意外と綺麗好きです。";
			break;
		case 18:
			msg = "実はルーミアは天気予測の魔法が使えます。" + "\n" + "三日月山のふもとの村の方に重宝されています。";
			break;
		
		default:
			break;
		}
		return msg;
	}

	//-----------------------------------
	/* ----------------------------------------
	 * ステージ010のメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage010() {

		string msg = string.Empty;
		// Bound 15 gives 1–14, one value per case.
		int msgNum = UnityEngine.Random.Range(1, 15);
		
		switch (msgNum) {
		case 1:
			msg = "ルーミアは魔法使いのたまごです。" + "\n" + "いつか立派な魔法使いになれることを夢見ています。";
			break;
		case 2:
			msg = "スライムは近づくと戦いを挑んできます。" + "\n" + "でも弱いので倒せます。";
			break;
		case 3:
			msg = "ほうきの大きさは自由自在に変えることができます。";
			break;

		case 4:
			msg = "ルーミアはイヌ派、ネコ派でいうとイヌ派です。";
			break;
		case 5:
			msg = "ルーミアはいつかは世界中を旅してみたいと思っています。";
			break;
		case 6:
			msg = "ルーミアの好きなものは、" + "\n" + "おかあさんの作ってくれるキャロットパイです。";
			break;
		case 7:
			msg = "遠い所へおでかけするので、パンを持ってきました。";
			break;
		case 8:
			msg = "手作りの小さなほうきを作りました。";
			break;
			
		case 9:
			msg = "ゴンザはかつてこの世界の勇者と戦った事があります。";
			break;
		case 10:
			msg = "ねず吉は実は怖がりです。" + "\n" + "一人では眠れないのでゴンザと一緒に寝ています。";
			break;
		case 11:
			msg = "ルーミアのおかあさんは、" + "\n" + "ルーミアに立派な魔法使いになってほしいと思っています。";
			break;
		case 12:
			msg = "三日月山に生息している" + "\n" + "水色の生き物の名前は「スライムゼリー」です。";
			break;
		case 13:
			msg = "一時停止中は、おやつに何を食べようか考えています。";
			break;
		case 14:
			msg = "遺跡の中は意外とキレイです。" + "\n" + "手入れが行き届いているようです。";
			break;
			
			
		default:
			break;
		}
		return msg;
	}

	//-----------------------------------
	/* ----------------------------------------
	 * ステージ0lastのメッセージ
	---------------------------------------- */ 
	public string getRandomMessage_Stage0Last() {

		string msg = string.Empty;
		// Bound 4 gives 1–3. getRandomMessages uses this set only for stage 74.
		int msgNum = UnityEngine.Random.Range(1, 4);
		
		switch (msgNum) {
		case 1:
			msg = "ルーミアは魔法使いのたまごです。" + "\n" + "いつか立派な魔法使いになれることを夢見ています。";
			break;
		case 2:
			msg = "ルーミアのおかあさんは、" + "\n" + "ルーミアに立派な魔法使いになってほしいと思っています。";
			break;
		case 3:
			msg = "ルーミアは楽しい事が大好きです。" + "\n" + "これからも楽しい事を探しに旅をします。";
			break;
		
		default:
			break;
		}
		return msg;
	}
}
