/*
 * Tracks four pet needs (social, love, energy, fun) stored in PlayerPrefs, lowers them over time,
 * and draws them as bars with shop buttons. Start reads the last-played timestamp and applies the
 * decay for the time away once through updateStats. Update then reads the values each frame,
 * subtracts a per-second step, scales and swaps the pet sprite and moves a shared swing angle.
 * OnGUI draws labels, bars, percentages and buttons tilted by that angle. Leaving through
 * ChangeLevel saves lastTimePlayed, so the next Start can measure how long the player was away.
 */
using UnityEngine;
using UIHelper;

public class DogeProgress : MonoBehaviour {

    public bool gameEnded;

    private int score;
    private GameObject scoreLabel;
    private GameObject coins;
    private GameObject dogeStateObject;
    private GameObject dogeGraveObject;

    private float screenHeight;
    private float screenWidth;

    /// <summary>
    /// The four per-stat styles draw the "shop" labels; Update changes their text colour every
    /// frame to make low stats blink.
    /// </summary>
    private GUIStyle socialStyle,
                        loveStyle,
                        energyStyle,
                        funStyle,
							 fatsansStyle,
                        colorText,
                        progressText;

    private float buttonHeight;
    private float buttonWidth;
    public Texture gameOverDialogTexture;
    public Texture recordDialogTexture;
    public Font fatsans;

    public GUISkin dogeButton,
                            backButton;

    public Texture2D backTexture,
                                lionTexture,
                                sealTexture,
                                lionelTexture,
                                birdTexture,
                                graveTexture;

    private SpriteRenderer dogeRenderer;
    public Sprite defaultSprite,
                            birdSprite,
                            lionSprite,
                            lionelSprite,
                            sealSprite;


    /// <summary>
    /// These integer values are stored under the PlayerPrefs key "dogeState", and Update maps each
    /// one to a sprite.
    /// </summary>
    public enum DogeState {
        DEFAULT = 0,
        BIRD = 1,
        LION = 2,
        LIONEL = 3,
        SEAL = 4,
        DEAD = 5
    }

    /// <summary>
    /// Frame counter that wraps at 1000; it sets the phase of the red and white blinking.
    /// </summary>
    private int framesCount = 0;

    private GameObject doge;
    /// <summary>
    /// CW makes Update lower rotAngle and CCW raises it; CW is the default value, so the swing
    /// starts downward.
    /// </summary>
    private enum MoveDirection { CW, CCW };
    

    /// <summary>
    /// Swing angle in degrees, kept near the range -6 to 6. Update uses it to rotate the sprite and
    /// coins, and OnGUI uses it to tilt the buttons.
    /// </summary>
    private float rotAngle;
    private bool record;
    private float barHeight;
    private GUIStyle barStyle;
    private Texture2D barTexture;
    private MoveDirection moveDirection;
    private bool showDialog;
    private int startTime;

    public Texture2D socialTexture;
    public Texture2D loveTexture;
    public Texture2D foodTexture;
    public Texture2D funTexture;

	 /// <summary>
	 /// Its integer value is saved as "shopSection" before the shop scene loads.
	 /// </summary>
	 public enum Section {SOCIAL, LOVE, ENERGY, FUN};

    /// <summary>
    /// Local copies refreshed from PlayerPrefs at the start of each Update; the 100 defaults are
    /// overwritten before they are used.
    /// </summary>
    private float social = 100f;
    private float love = 100f;
    private float energy = 100f;
    private float fun = 100f;

    private Color color;
    /// <summary>
    /// Time.fixedTime of the last once-per-second decay step; it starts at 0.
    /// </summary>
    private float lastTimeStamp;
    private float scaleMultiplier;
    private int dogeState;
    /// <summary>
    /// Amount taken from each stat per second, so a full 100 drains to 0 over 5 × DAY_SECONDS
    /// seconds.
    /// </summary>
    private float diff = 100f / (5f * UIHelper.Constants.DAY_SECONDS);
    /// <summary>
    /// Values below this percentage make the pet or the matching label blink red.
    /// </summary>
    private int criticalValue = 30;
    private int maxValue = 100;

    private Vector3 grow = new Vector3(0.01f, 0.01f, 0.01f);
    private Color brownish;
    /// <summary>
    /// Points that the GUI rotates each shop button and the back button around.
    /// </summary>
    private Vector2 pivot1, pivot2, pivot3, pivot4, pivotBack;
    

    private float textOffsetX;
    private float textOffsetY;

    private Vector2 dogeScale;
    
    
    
            
    
    // Use this for initialization
    void Start () {
        startTime = 0;
        dogeStateObject = GameObject.Find("dogeState");
        dogeGraveObject = GameObject.Find("dogeGrave");
        dogeScale = new Vector2(0.45f, 0.45f);
        doge = GameObject.Find("doge");
        dogeRenderer = doge.GetComponent("SpriteRenderer") as SpriteRenderer;
        doge.transform.localScale = dogeScale;
        
        initializeStyles();

        screenHeight = Screen.height;
        screenWidth = Screen.width;

        textOffsetX = screenWidth * 0.021f;
        textOffsetY = screenWidth * 0.017f;

        barHeight = screenHeight / 16.95f;
        buttonHeight = screenHeight * 0.3f;
        buttonWidth = screenWidth * 0.4f;
        coins = GameObject.Find("coins");
		scoreLabel = GameObject.Find ("scoreLabel");
        // Font sizes are multiplied by Constants.fontScale so text keeps its size relative to the
        // screen.
        scoreLabel.guiText.fontSize = (int) (30f * Constants.fontScale);

        brownish = new Color(220f / 255, 168f / 255, 126f / 255, 1);

        pivot1 = new Vector2(
                screenWidth * 0.14f + screenWidth * 0.1f, 
                screenHeight * 0.42f + screenWidth * 0.1f);

        pivot2 = new Vector2(
                screenWidth * 0.14f + screenWidth * 0.075f,
                screenHeight * 0.729f + screenWidth * 0.075f);

        pivot3 = new Vector2(
                screenWidth - screenWidth * 0.235f + screenWidth * 0.075f,
                screenHeight * 0.438f + screenWidth * 0.075f);

        pivot4 = new Vector2(
                screenWidth - screenWidth * 0.235f + screenWidth * 0.075f,
                screenHeight * 0.729f + screenWidth * 0.075f);

        // Milliseconds since ChangeLevel last saved the timestamp on leaving this scene.
        long lastMillis = Methods.getLong("lastTimePlayed");
        long elapsedMillis = Methods.getCurrMillis() - lastMillis;

        pivotBack = new Vector2(
                screenWidth * 0.4f + buttonWidth * 0.225f,
                screenHeight * 0.83f
                );

        // GetInt returns 0 when the key is missing, so a first launch stores 100 for each stat.
        // This runs before updateStats, so the stats exist when the elapsed decay is subtracted.
        if (PlayerPrefs.GetInt("firstTime") == 0) {
            PlayerPrefs.SetFloat("social", maxValue);
            PlayerPrefs.SetFloat("love", maxValue);
            PlayerPrefs.SetFloat("energy", maxValue);
            PlayerPrefs.SetFloat("fun", maxValue);
            PlayerPrefs.SetInt("firstTime", 1);
        }

        updateStats(elapsedMillis);
    }

    private void updateStats(long millisDiff)
    {
        // Converts milliseconds to seconds and multiplies by the per-second rate; for example, an
        // absence of DAY_SECONDS seconds subtracts 100 / 5 = 20 from each stat.
        float subtracted = ((float) millisDiff / 1000) * diff;

        // subtracted / diff gives back the number of seconds elapsed.
        Debug.Log("all vars decremented after " + subtracted / diff + " seconds by " + subtracted + " to " + PlayerPrefs.GetFloat("love"));

        // Each stat is lowered by the same amount and clamped at 0, so a long absence empties it
        // rather than making it negative.
        if (PlayerPrefs.GetFloat("social") - subtracted > 0)
        {
            PlayerPrefs.SetFloat("social", PlayerPrefs.GetFloat("social") - subtracted);
        } else
        {
            PlayerPrefs.SetFloat("social", 0);
        }

        if (PlayerPrefs.GetFloat("love") - subtracted > 0)
        {
            PlayerPrefs.SetFloat("love", PlayerPrefs.GetFloat("love") - subtracted);
        }
        else
        {
            PlayerPrefs.SetFloat("love", 0);
        }

        if (PlayerPrefs.GetFloat("energy") - subtracted > 0)
        {
            PlayerPrefs.SetFloat("energy", PlayerPrefs.GetFloat("energy") - subtracted);
        }
        else
        {
            PlayerPrefs.SetFloat("energy", 0);
        }

        if (PlayerPrefs.GetFloat("fun") - subtracted > 0)
        {
            PlayerPrefs.SetFloat("fun", PlayerPrefs.GetFloat("fun") - subtracted);
        }
        else
        {
            PlayerPrefs.SetFloat("fun", 0);
        }
    }

    /// <summary>
    /// Creates the text styles once; colorText uses the fatsans font, and the four stat styles
    /// start white and are recoloured later by Update.
    /// </summary>
    private void initializeStyles()
    {
        progressText = new GUIStyle();
        progressText.normal.textColor = Color.white;
        progressText.fontSize = (int )(14f * Constants.fontScale);
        progressText.alignment = TextAnchor.MiddleCenter;

        colorText = new GUIStyle();
        colorText.normal.textColor = Color.white;
        colorText.fontSize = (int)(14f * Constants.fontScale);
        colorText.alignment = TextAnchor.UpperCenter;
        colorText.font = fatsans;

        socialStyle = new GUIStyle();
        socialStyle.normal.textColor = Color.white ;
        socialStyle.fontSize = (int) (20f * Constants.fontScale) ;
        socialStyle.alignment = TextAnchor.UpperLeft;

        loveStyle = new GUIStyle();
        loveStyle.normal.textColor = Color.white;
        loveStyle.fontSize = (int)(20f * Constants.fontScale);
        loveStyle.alignment = TextAnchor.UpperLeft;

        energyStyle = new GUIStyle();
        energyStyle.normal.textColor = Color.white;
        energyStyle.fontSize = (int)(20f * Constants.fontScale);
        energyStyle.alignment = TextAnchor.UpperLeft;

        funStyle = new GUIStyle();
        funStyle.normal.textColor = Color.white;
        funStyle.fontSize = (int)(20f * Constants.fontScale);
        funStyle.alignment = TextAnchor.UpperLeft;
    }

    /// <summary>
    /// Passes the chosen section to the next scene through PlayerPrefs; going through ChangeLevel
    /// also saves the leave time.
    /// </summary>
    private void openShop(Section section) {
        PlayerPrefs.SetInt("shopSection", (int) section);
        ChangeLevel("Shopping");
    }

    /// <summary>
    /// One 1x1 texture and one style are created lazily and reused. Each call recolours the pixel
    /// and calls Apply before drawing, so the shared texture shows each bar in its own colour.
    /// </summary>
    private void drawBar(Rect position, Color c) {
        if (barTexture == null)
        {
            barTexture = new Texture2D(1, 1);
        }

        barTexture.SetPixel(0, 0, c);
        barTexture.Apply();

        if (barStyle == null)
        {
            barStyle = new GUIStyle();
            barStyle.normal.background = barTexture;
        }
        GUI.Box(position, GUIContent.none, barStyle);
    }

    /// <summary>
    /// Reads the stat values straight from PlayerPrefs on every GUI event, so the bars always show
    /// the stored values.
    /// </summary>
    void OnGUI()
    {
        
        // colorText is changed in place, so its colour and alignment carry over between the
        // labels: love keeps UpperLeft and fun keeps UpperRight.
        colorText.normal.textColor = brownish;
        colorText.alignment = TextAnchor.UpperLeft;
        GUI.Label(new Rect(0.01f,
                            screenHeight * 0.468f,
                            screenWidth * 0.15f,
                            barHeight),
                            "social",
                            colorText);

        colorText.normal.textColor = Color.yellow;
        GUI.Label(new Rect(0.01f,
                            screenHeight * 0.759f,
                            screenWidth * 0.15f,
                            barHeight),
                            "love",
                            colorText);

        colorText.normal.textColor = Color.red;
        colorText.alignment = TextAnchor.UpperRight;
        GUI.Label(new Rect(screenWidth - screenWidth * 0.16f,
                            screenHeight * 0.468f,
                            screenWidth * 0.15f,
                            barHeight),
                            "energy",
                            colorText);

        colorText.normal.textColor = Color.green;
        GUI.Label(new Rect(screenWidth - screenWidth * 0.16f,
                            screenHeight * 0.759f,
                            screenWidth * 0.15f,
                            barHeight),
                            "fun",
                            colorText);
        // The left bars slide off the left edge in proportion to what is missing. For social = 60,
        // x = -0.15w × 40 × 0.01 = -0.06w, so 0.09w of the 0.15w bar (60%) stays visible.
        drawBar(new Rect(-screenWidth * 0.15f * (100 - PlayerPrefs.GetFloat("social")) * 0.01f,
                            screenHeight * 0.538f,
                            screenWidth * 0.15f,
                            barHeight),
                brownish);

        drawBar(new Rect(-screenWidth * 0.15f * (100 - PlayerPrefs.GetFloat("love")) * 0.01f,
                            screenHeight * 0.829f,
                            screenWidth * 0.15f,
                            barHeight),
                Color.yellow);

        // The right bars start at 0.85w and slide right off the screen. The extra 1.01 factor
        // pushes an empty bar about 1% past the edge, so none of it shows.
        drawBar(new Rect(screenWidth - screenWidth * 0.15f + screenWidth * 0.15f * (100 - PlayerPrefs.GetFloat("energy")) * 0.01f * 1.01f,
                            screenHeight * 0.538f,
                            screenWidth * 0.15f,
                            barHeight),
                Color.red);

        drawBar(new Rect(screenWidth - screenWidth * 0.15f + screenWidth * 0.15f * (100 - PlayerPrefs.GetFloat("fun")) * 0.01f * 1.01f,
                            screenHeight * 0.829f,
                            screenWidth * 0.15f,
                            barHeight),
                Color.green);

        // CeilToInt rounds up, so 0.2 shows as 1%. A value slightly below zero shows as 0%.
        GUI.Label(new Rect(0,
            screenHeight * 0.538f,
            screenWidth * 0.15f,
            barHeight),
            string.Empty + Mathf.CeilToInt(PlayerPrefs.GetFloat("social")) + "%",
            progressText);

        GUI.Label(new Rect(0,
            screenHeight * 0.829f,
            screenWidth * 0.15f,
            barHeight),
            string.Empty + Mathf.CeilToInt(PlayerPrefs.GetFloat("love")) + "%",
            progressText);

        GUI.Label(new Rect(screenWidth - screenWidth * 0.15f,
            screenHeight * 0.538f,
            screenWidth * 0.15f,
            barHeight),
            string.Empty + Mathf.CeilToInt(PlayerPrefs.GetFloat("energy")) + "%",
            progressText);

        GUI.Label(new Rect(screenWidth - screenWidth * 0.15f,
            screenHeight * 0.829f,
            screenWidth * 0.15f,
            barHeight),
            string.Empty + Mathf.CeilToInt(PlayerPrefs.GetFloat("fun")) + "%",
            progressText);

        // Each button and its label sit between a +rotAngle and a -rotAngle rotation around the
        // same pivot. This leaves GUI.matrix as it was for the next control; without the undo, the
        // rotations would add up.
        GUI.skin = dogeButton;
        GUIUtility.RotateAroundPivot(rotAngle, pivot1);
        if (GUI.Button(new Rect(screenWidth * 0.14f,
                                screenHeight * 0.445f,
                                screenWidth * 0.13f,
                                screenWidth * 0.13f), socialTexture))
        {
            openShop(Section.SOCIAL);
        }
        // The label reuses the button's rect, shifted by the text offsets, and is drawn after the
        // button so it appears on top of it.
        GUI.Label(new Rect(screenWidth * 0.14f + textOffsetX,
                                screenHeight * 0.445f + textOffsetY,
                                screenWidth * 0.13f,
                                screenWidth * 0.13f), "shop",
                                socialStyle);
        GUIUtility.RotateAroundPivot(-rotAngle, pivot1);

        GUIUtility.RotateAroundPivot(rotAngle, pivot2);
        if (GUI.Button(new Rect(screenWidth * 0.14f,
                                screenHeight * 0.754f,
                                screenWidth * 0.13f,
                                screenWidth * 0.13f), loveTexture))
        {
            openShop(Section.LOVE);
        }
        GUI.Label(new Rect(screenWidth * 0.14f + textOffsetX,
                            screenHeight * 0.754f + textOffsetY,
                            screenWidth * 0.13f,
                            screenWidth * 0.13f), "shop",
                                loveStyle);
        GUIUtility.RotateAroundPivot(-rotAngle, pivot2);

        GUIUtility.RotateAroundPivot(rotAngle, pivot3);
        if (GUI.Button(new Rect(screenWidth - screenWidth * 0.275f,
                                screenHeight * 0.445f,
                                screenWidth * 0.13f,
                                screenWidth * 0.13f), foodTexture))
        {
            openShop(Section.ENERGY);
        }
        GUI.Label(new Rect(screenWidth - screenWidth * 0.275f + textOffsetX,
                            screenHeight * 0.445f + textOffsetY,
                            screenWidth * 0.13f,
                            screenWidth * 0.13f), "shop",
                                energyStyle);
        GUIUtility.RotateAroundPivot(-rotAngle, pivot3);

        GUIUtility.RotateAroundPivot(rotAngle, pivot4);
        if (GUI.Button(new Rect(screenWidth - screenWidth * 0.275f,
                                screenHeight * 0.754f,
                                screenWidth * 0.13f,
                                screenWidth * 0.13f), funTexture))
        {
            openShop(Section.FUN);
        }
        GUI.Label(new Rect(screenWidth - screenWidth * 0.275f  + textOffsetX,
                            screenHeight * 0.754f + textOffsetY,
                            screenWidth * 0.13f,
                            screenWidth * 0.13f), "shop",
                                funStyle);
        GUIUtility.RotateAroundPivot(-rotAngle, pivot4);

        GUI.skin = backButton;
        GUIUtility.RotateAroundPivot(rotAngle, pivotBack);
        // The button has no content, so how it looks comes only from the backButton skin.
        if (GUI.Button(new Rect(
                                screenWidth * 0.4f,
                                screenHeight * 0.83f,
                                buttonWidth * 0.45f, 
                                buttonHeight * 0.5f), string.Empty))
        {
            back();
        }

        GUIUtility.RotateAroundPivot(-rotAngle, pivotBack);
    }
    
    /// <summary>
    /// The only way this class leaves the scene, used by both openShop and back. It saves the
    /// current time first, so the next Start can subtract the decay for the time away.
    /// </summary>
    private void ChangeLevel(string s)
    {
        Methods.saveLong("lastTimePlayed", Methods.getCurrMillis());
        Application.LoadLevel(s);
    }

    private void back()
    {
        ChangeLevel("MainMenu");
    }

    /// <summary>
    /// Runs once per frame: it picks the sprite, moves the swing, applies the once-per-second
    /// decay, scales the pet, handles death and sets the blink colours.
    /// </summary>
    void Update()
    {
        dogeStateObject = GameObject.Find("dogeState");
        // Read every frame so a state stored by another scene, such as the shop, shows up at once.
        dogeState = PlayerPrefs.GetInt("dogeState");
    
        // A state value outside the enum leaves the sprite unchanged; DEAD clears it.
        switch (dogeState)
        {
            case (int)DogeState.DEFAULT:
                dogeRenderer.sprite = defaultSprite;
                break;

            case (int)DogeState.LION:
                dogeRenderer.sprite = lionSprite;
                break;

            case (int)DogeState.LIONEL:
                dogeRenderer.sprite = lionelSprite;
                break;

            case (int)DogeState.BIRD:
                dogeRenderer.sprite = birdSprite;
                break;

            case (int)DogeState.SEAL:
                dogeRenderer.sprite = sealSprite;
                break;

            case (int)DogeState.DEAD:
                dogeRenderer.sprite = null;
                break;
        }

        // Rotate is relative, so the coins' angle is the running sum of these steps and swings
        // back and forth as rotAngle changes sign.
        coins.transform.Rotate(0, 0, -rotAngle/2);
        scoreLabel.guiText.text = "" + PlayerPrefs.GetInt("money");
        framesCount++;

        if (framesCount >= 1000) {
            framesCount = 0;
        }

        // Ping-pong motion: reaching -6 or 6 reverses the direction, and 0.75 steps take 16 frames
        // to cross the range.
        if (rotAngle <= -6) {
            moveDirection = MoveDirection.CCW;
        }
        else if (rotAngle >= 6) {
            moveDirection = MoveDirection.CW;
        }

        if (moveDirection == MoveDirection.CW) {
            rotAngle -= 0.75f;
        }
        else {
            rotAngle += 0.75f;
        }

        // These copies are read before this frame's decay step, so the scaling and blinking below
        // use the values from before it.
        social = PlayerPrefs.GetFloat("social");
        love = PlayerPrefs.GetFloat("love");
        energy = PlayerPrefs.GetFloat("energy");
        fun = PlayerPrefs.GetFloat("fun");

        // Runs at most once per second of fixed time. A stat at exactly 0 still passes the >= 0
        // check, so it can drop one step below zero (to -diff) before the check stops further
        // decay.
        if (Time.fixedTime - lastTimeStamp >= 1) {
            if (PlayerPrefs.GetFloat("social") >= 0)
            {
                PlayerPrefs.SetFloat("social", PlayerPrefs.GetFloat("social") - diff);
            }

            if (PlayerPrefs.GetFloat("love") >= 0)
            {
                PlayerPrefs.SetFloat("love", PlayerPrefs.GetFloat("love") - diff);
            }

            if (PlayerPrefs.GetFloat("energy") >= 0)
            {
                PlayerPrefs.SetFloat("energy", PlayerPrefs.GetFloat("energy") - diff);
            }

            if (PlayerPrefs.GetFloat("fun") >= 0)
            {
                PlayerPrefs.SetFloat("fun", PlayerPrefs.GetFloat("fun") - diff);
            }

            lastTimeStamp = Time.fixedTime;
        }
        
        // Average fill of the four stats as a fraction. For 100, 100, 50 and 50 it is 300 / 400 =
        // 0.75, giving a scale of 0.5625; this replaces the 0.45 set in Start.
        scaleMultiplier = (social + love + energy + fun) / (4 * maxValue);
        dogeScale.x = 0.75f * scaleMultiplier;
        dogeScale.y = 0.75f * scaleMultiplier;
        doge.transform.localScale = dogeScale;

        // True only when the four stats add up to zero or less. It stores DEAD so the state lasts,
        // and shows the grave and the message.
        if (scaleMultiplier <= 0)
        {
            PlayerPrefs.SetInt("dogeState", (int)DogeState.DEAD);
            dogeGraveObject.renderer.enabled = true;
            dogeGraveObject.guiTexture.texture = graveTexture;
            dogeStateObject.renderer.enabled = true;
            dogeStateObject.guiText.text = "Your doge went to a better place...\nBuy a new one in any shop!";
        }
        else {
            dogeStateObject.guiText.text = string.Empty;
            dogeStateObject.renderer.enabled = false;
            dogeGraveObject.guiTexture.texture = null;
        }

        // Overall fill as a percentage, compared with criticalValue.
        float currentValue = scaleMultiplier * 100;
        if (currentValue < criticalValue) {           
            // The blink period is 1000 × v / 100 frames, red for the first half. For v = 20 the
            // period is 200 frames, red while framesCount % 200 < 100, so lower values blink
            // faster. At v = 0 the float modulo gives NaN, the comparison is false, and the colour
            // stays white.
            if (framesCount % (1000 * (currentValue / 100)) < 500 * (currentValue / 100)) {
                doge.transform.renderer.material.color = Color.red;
            }
            else
            {
                doge.transform.renderer.material.color = Color.white;
            }
        }

        // The same blink rule is applied to each stat's label style, which OnGUI uses for the
        // "shop" text on the matching button.
        if (social < criticalValue) {
            if (framesCount % (1000 * (social / 100)) < 500 * (social / 100)) {
                socialStyle.normal.textColor = Color.red;
            }
            else
            {
                socialStyle.normal.textColor = Color.white;
            }
        }

        if (love < criticalValue) {
            if (framesCount % (1000 * (love / 100)) < 500 * (love / 100)) {
                loveStyle.normal.textColor = Color.red;
            }
            else {
                loveStyle.normal.textColor = Color.white;
            }
        }

        if (energy < criticalValue) {
            if (framesCount % (1000 * (energy / 100)) < 500 * (energy / 100))
            {
                energyStyle.normal.textColor = Color.red;
            }
            else {
                energyStyle.normal.textColor = Color.white;
            }
        }

        if (fun < criticalValue) {
            if (framesCount % (1000 * (fun / 100)) < 500 * (fun / 100)) {
                funStyle.normal.textColor = Color.red;
            }
            else {
                funStyle.normal.textColor = Color.white;
            }
        }
        
        // Like the coins, the pet's rotation is relative and builds up from rotAngle each frame,
        // making it rock back and forth.
        doge.transform.Rotate(0, 0, rotAngle);
    }
}
