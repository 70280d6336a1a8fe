using UnityEngine;

//The run's HUD: score and collected stars
public class PlayAreaManager : MonoBehaviour {

	public GUIText _ScoreText;
	public GUIText _StarText;

	private int miScore = 0;
	private int miStarCount = 0;

	private static PlayAreaManager mScrPlayAreaManager = null;

	public static PlayAreaManager Instance {
		get {
			return mScrPlayAreaManager;
		}
	}

	void Awake () {
		mScrPlayAreaManager = this;
	}

	// The run starts with the level: fuel drains from here on.
	void Start () {
		DataHandler.StartFuelDraining = true;
	}

	/// <summary>
	/// Shows the score: add puts it on top of the shown score, else it replaces it.
	/// </summary>
	public void UpdateScore(int score, bool add) {
		miScore = add ? miScore + score : score;
		_ScoreText.text = miScore.ToString();
	}

	public void OnStarCollected() {
		miStarCount++;
		_StarText.text = miStarCount.ToString();
	}
}
