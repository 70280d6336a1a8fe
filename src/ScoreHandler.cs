using UnityEngine;

//This class calculates the Total score by taking Distance travel in view port multiplied by score multiplier
//Score multiplier increases as time passes
public class ScoreHandler : MonoBehaviour {


    public Transform _Car;
    public GUIText _DistanceTravelText;

    //Distance travel by player
    private float mfDistanceTravel;
    private float mfStartPosition;
    private float mfPrevPosition;
    private float mfCheckPoint;



    //Score Multiplier
    private float mfMaxScoreMultiplier = 1f;
    private float mfCurScoreMultiplier = 1f;
    private float mfMultiplierDistance = 100f;
    //Running time for Max Multiplier
    private float mfTimeForMinToMax;
    private float mfSpeed;

    
    //player score
    private int miScore = 0;


    public float DistanceTravel { 
        get {
            return mfDistanceTravel;
        }
    }
    private CarController mScrCarControllerInstance;


    private static ScoreHandler mScrScoreHandler = null;

    /// <summary>
    /// Only the first assigned instance is kept; later assignments are ignored.
    /// </summary>
    public static ScoreHandler Instance {
        get {
            return mScrScoreHandler;
        }
        set {
            if (mScrScoreHandler == null)
            {
                mScrScoreHandler = value;
            }
        }
    }


    void Start () {
        // Replaces any inspector value, so this script must sit on the car itself.
        _Car = this.transform;
        mfStartPosition = _Car.position.x;
        //first PrevPos is Start Pos
        mfPrevPosition = mfStartPosition;
        mScrCarControllerInstance = CarController.Instance;
        mfSpeed = 1 / mfTimeForMinToMax;
        Instance = this;
    }


    void Update () {
        //don't do any thing when game is pause
        if (DataHandler.GamePause){
            return;
        }
        //calculate Score Multiplier
        mfCurScoreMultiplier = (int)Mathf.MoveTowards(mfCurScoreMultiplier, mfMaxScoreMultiplier, mfSpeed *  Time.deltaTime);
        CalculateDistance();
    }

    ///Calculate Distance travel automaticaly in view port
    void CalculateDistance() {
        // Score only moves while the car is at or past its furthest x; reversing leaves it
        // unchanged. Distance is measured from the start, so driving back over ground is not
        // counted twice. Example: start 10, x 60, multiplier 1 gives 50.
        if (mfPrevPosition <= _Car.position.x) {
            mfDistanceTravel = _Car.position.x - mfStartPosition;
            mfPrevPosition = _Car.position.x;
            miScore = (int)(mfDistanceTravel * mfCurScoreMultiplier) ;

            if (PlayAreaManager.Instance != null){
                PlayAreaManager.Instance.UpdateScore(miScore, false);
            }
        }
    }
    /// <summary>
    /// Distance restarts from the car's current x; the shown total updates on the next forward
    /// move.
    /// </summary>
    public void ResetScore(){
        //Reset dist variable
        mfStartPosition = _Car.position.x;
        mfPrevPosition = mfStartPosition;
        mfCurScoreMultiplier = 1;
    }
}
