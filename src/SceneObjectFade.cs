using UnityEngine;

/// <summary>
/// Fade of the SceneBGObject and BlackWall prefabs: alpha in over fadeInTime ticks and, where it
/// has a fade-out, out again over fadeOutTime ticks, then the object destroys itself.
/// </summary>
public class SceneObjectFade : MonoBehaviour {

	public int fadeInTime = 0;
	public int fadeOutTime = 0;
	private int fadeCount = 0;
	private SpriteRenderer spr;

	public void setFade(int _fadeInTime, int _fadeOutTime) {
		spr = GetComponent<SpriteRenderer>();
		fadeInTime = _fadeInTime;
		fadeOutTime = _fadeOutTime;
		fadeCount = 0;
		setAlpha(fadeInTime == 0 ? 1.0f : 0.0f);
	}

	void FixedUpdate () {
		if (fadeCount >= fadeInTime + fadeOutTime) {
			return;
		}
		fadeCount++;
		if (fadeCount <= fadeInTime) {
			setAlpha((float)fadeCount / fadeInTime);
			return;
		}
		setAlpha(1.0f - (float)(fadeCount - fadeInTime) / fadeOutTime);
		if (fadeCount == fadeInTime + fadeOutTime) {
			Destroy(gameObject);
		}
	}

	private void setAlpha(float _alpha) {
		Color cSprite = spr.color;
		cSprite.a = _alpha;
		spr.color = cSprite;
	}
}
