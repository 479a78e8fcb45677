/*
 * Runs a menu scene built from 2D colliders, where each frame Update raycasts under the pointer
 * and a tap counts only when press and release land on the same named object. The object's name
 * then picks the action. The Start roll and taps on song labels both go through pie(), which
 * lights the matching fN label, keeps it in tmNames and plays the matching gN clip, so whichSong,
 * tmNames and the f and g fields must stay in step. Outfit taps write a code to the "whichOutfit"
 * preference and broadcast "change" to Lily, and some outfits are gated by unlock preferences.
 * Scene changes go through coroutines that spawn the TitleMenu.transfer object, wait, then load a
 * scene by name, while store links open after a half-second delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Closet
        : MonoBehaviour
{
        public TextMesh tm;
        public int scene1Progress;
        public Ray ray;
        [System.NonSerialized]
        public static RaycastHit2D hit2d;
        public int totalCounter;
        public Color y;
        public Color h;
        public Color n;
        public Color i;
        public Color c;
        public int colorNumber;
        public GameObject bgm;
        public GameObject scene;
        public float fade;
        public int chara;
        public GameObject names;
        /// <summary>
        /// Holds the label of the song lit last. pie() replaces it and turns the new label white,
        /// and a song tap turns the old label black first, so only one label stays lit at a time.
        /// </summary>
        public TextMesh tmNames;
        public GameObject star;
        public Vector3 starOriginalPos;
        public GameObject choice;
        public bool choiceWait;
        public int whichChoice;
        public AudioClip clickSound;
        /// <summary>
        /// Played instead of the click sound when Lily is tapped.
        /// </summary>
        public AudioClip lilytap;
        public GameObject transfer2;
        [System.NonSerialized]
        public static GameObject transfer;
        public string str;
        public AudioClip textSound;
        public float speed;
        public bool ready;
        public int inCheck;
        public string line;
        public bool finisher;
        public int activateEnter;
        [System.NonSerialized]
        public static bool disabled;
        public float oldSpeed;
        public SpriteRenderer spot1tex;
        public GameObject spot1;
        public GameObject bar;
        /// <summary>
        /// Holds the name of the collider under the pointer at the last press, or "" when the press
        /// hit nothing. A release acts only if it lands on an object with this same name, so a
        /// press dragged off a button and released elsewhere does nothing.
        /// </summary>
        public string onClick;
        public GameObject insObj;
        public GameObject screenFlash;
        public GameObject lilyIntro;
        public Sprite lilyAngry;
        public Sprite lilyAngryMouthOpen;
        public Sprite lilyBlank;
        public Sprite lilyBlankEyes;
        public Sprite lilyCatMouth;
        public Sprite lilyCrying;
        public Sprite lilyCryingDown;
        public Sprite lilyEmbarrassed;
        public Sprite lilySmile;
        public Sprite lilyEvilSmile;
        public Sprite lilyFreaked;
        public Sprite lilyShocked;
        public Sprite lilyThinking;
        public Sprite lilyTriangleMouth;
        public GameObject support;
        /// <summary>
        /// Clips g1 to g16 pair by number with labels f1 to f16 and with whichSong values "1" to
        /// "16" in pie(); swapping one without the others plays a clip under the wrong label.
        /// </summary>
        public AudioClip g1;
        public AudioClip g2;
        public AudioClip g3;
        public AudioClip g4;
        public AudioClip g5;
        public AudioClip g6;
        public AudioClip g7;
        public AudioClip g8;
        public AudioClip g9;
        public AudioClip g10;
        public AudioClip g11;
        public AudioClip g12;
        public AudioClip g13;
        public AudioClip g14;
        public AudioClip g15;
        public AudioClip g16;
        /// <summary>
        /// Label objects for the sixteen songs. Each must carry a TextMesh, because pie() fetches
        /// that component on every call and recolours it.
        /// </summary>
        public GameObject f1;
        public GameObject f2;
        public GameObject f3;
        public GameObject f4;
        public GameObject f5;
        public GameObject f6;
        public GameObject f7;
        public GameObject f8;
        public GameObject f9;
        public GameObject f10;
        public GameObject f11;
        public GameObject f12;
        public GameObject f13;
        public GameObject f14;
        public GameObject f15;
        public GameObject f16;
        /// <summary>
        /// Song number kept as text, "1" to "16". It is set either from Start's random roll or from
        /// the tapped label's own object name, so the label objects must be named exactly "1" to
        /// "16" for Update and pie() to match them.
        /// </summary>
        public string whichSong;
        /// <summary>
        /// Only zero lets Start roll and play a random song. Any other value starts the scene
        /// silent, with no label lit and tmNames left as assigned in the Inspector.
        /// </summary>
        public int endings;
        /// <summary>
        /// Gets BroadcastMessage("change") after every outfit write, so components under it that
        /// handle "change" can react to the new "whichOutfit" value.
        /// </summary>
        public GameObject Lily;
        /// <summary>
        /// Prefab spawned at the world origin when an outfit gated by "UnlockFullGame" is tapped
        /// while that preference is not 1.
        /// </summary>
        public GameObject unlockDialogue;
        /// <summary>
        /// Writes 1 to the "whichOne" preference on every scene start, then, only when endings is
        /// zero, rolls one of sixteen songs. Each branch sets whichSong to the rolled number as
        /// text and calls pie(). For example, a roll of 7 gives whichSong "7", so pie() lights f7
        /// and plays g7.
        /// </summary>
        public virtual void Start()
        {
                PlayerPrefs.SetInt("whichOne", (1));
                if (endings == (0))
                {
                        // The integer overload excludes the upper bound, so rand is always 1 to 16
                        // and exactly one branch below runs.
                        int rand = Random.Range(1, (17));
                        if (rand == (1))
                        {
                                whichSong = "1";
                                pie();
                        }
                        if (rand == (2))
                        {
                                whichSong = "2";
                                pie();
                        }
                        if (rand == (3))
                        {
                                whichSong = "3";
                                pie();
                        }
                        if (rand == (4))
                        {
                                whichSong = "4";
                                pie();
                        }
                        if (rand == (5))
                        {
                                whichSong = "5";
                                pie();
                        }
                        if (rand == (6))
                        {
                                whichSong = "6";
                                pie();
                        }
                        if (rand == (7))
                        {
                                whichSong = "7";
                                pie();
                        }
                        if (rand == (8))
                        {
                                whichSong = "8";
                                pie();
                        }
                        if (rand == (9))
                        {
                                whichSong = "9";
                                pie();
                        }
                        if (rand == (10))
                        {
                                whichSong = "10";
                                pie();
                        }
                        if (rand == (11))
                        {
                                whichSong = "11";
                                pie();
                        }
                        if (rand == (12))
                        {
                                whichSong = "12";
                                pie();
                        }
                        if (rand == (13))
                        {
                                whichSong = "13";
                                pie();
                        }
                        if (rand == (14))
                        {
                                whichSong = "14";
                                pie();
                        }
                        if (rand == (15))
                        {
                                whichSong = "15";
                                pie();
                        }
                        if (rand == (16))
                        {
                                whichSong = "16";
                                pie();
                        }
                }
        }

        /// <summary>
        /// Polls input once per frame. A press records what is under the pointer, a matching
        /// release runs the action tied to that object's name, and Escape leaves for the title from
        /// anywhere.
        /// </summary>
        public virtual void Update()
        {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // A zero-length cast from the pointer's world point returns the 2D collider under
                // the pointer. When nothing is there it returns a hit whose transform is null,
                // which the checks below test before reading a name.
                hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (Input.GetMouseButtonDown((0)))
                {
                        inCheck = 1;
                        // An empty string here means the press missed every collider. No button
                        // below compares equal to "", so the release that follows does nothing.
                        onClick = hit2d.transform != null ? hit2d.transform.name : "";
                }
                // Does the same as the Back button but needs no object under the pointer, since it
                // sits outside the release checks.
                if (Input.GetKeyDown((KeyCode.Escape)))
                {
                        StartCoroutine(back());
                        audio.PlayOneShot(clickSound);
                }
                // The null check guards every branch below, because each reads
                // hit2d.transform.name. The branches are separate ifs, but each compares the name
                // with a different constant, so at most one fires per release.
                if (Input.GetMouseButtonUp((0)) && hit2d.transform != null)
                {
                        // Start leads to Starter(), which loads "test Scene" once the 1.5-second
                        // transition delay has passed.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("Start")))
                        {
                                StartCoroutine(Starter());
                                audio.PlayOneShot(clickSound);
                        }
                        // Tapping Lily sends "changer" to the tapped object straight away and
                        // plays its own tap sound. Through secretMenu() the "Secret Options" scene
                        // then loads two seconds after the release.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("Lily")))
                        {
                                hit2d.transform.gameObject.SendMessage("changer");
                                StartCoroutine(secretMenu());
                                audio.PlayOneShot(lilytap);
                        }
                        // The two social buttons hand their work to methods on the tapped object
                        // itself. SendMessage uses the default RequireReceiver option, so Unity
                        // logs an error if that object has no matching method.
                        if ((hit2d.transform.name == ("Twitter") && onClick == ("Twitter")))
                        {
                                audio.PlayOneShot(clickSound);
                                hit2d.transform.gameObject.SendMessage("twitterCall");
                        }
                        if ((hit2d.transform.name == ("Facebook") && onClick == ("Facebook")))
                        {
                                audio.PlayOneShot(clickSound);
                                hit2d.transform.gameObject.SendMessage("facebookCall");
                        }
                        // Outfit codes written to "whichOutfit" are Dress 0, Casual 1, Maid 2,
                        // School 3, Swimsuit 4 and Idol 5. Dress has no gate, so it can be chosen
                        // at any time.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes Dress")))
                        {
                                PlayerPrefs.SetInt("whichOutfit", (0));
                                Lily.BroadcastMessage("change");
                                audio.PlayOneShot(clickSound);
                        }
                        // Casual can be chosen only once the "Shared" preference is 1. Until then
                        // the tap is ignored with no sound and no dialogue, unlike the outfits
                        // gated by "UnlockFullGame".
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes Casual") && PlayerPrefs.GetInt("Shared") == (1)))
                        {
                                PlayerPrefs.SetInt("whichOutfit", (1));
                                Lily.BroadcastMessage("change");
                                audio.PlayOneShot(clickSound);
                        }
                        // The charm tap plays the click sound now, and the unlock itself comes
                        // from charms() a second later.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("lily charm")))
                        {
                                StartCoroutine(charms());
                                audio.PlayOneShot(clickSound);
                        }
                        // Idol checks the flag that charms() writes after opening the store page,
                        // so the charm must have been tapped once before this outfit responds.
                        // Until then the tap is silent.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes Idol") && PlayerPrefs.GetInt("DiggyDig") == (1)))
                        {
                                PlayerPrefs.SetInt("whichOutfit", (5));
                                Lily.BroadcastMessage("change");
                                audio.PlayOneShot(clickSound);
                        }
                        // The else binds to the inner unlock check, not to the name check, so the
                        // unlock dialogue appears only after a tap on this button. Both paths play
                        // the click sound, so the tap always gets feedback.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes Maid")))
                                if (PlayerPrefs.GetInt("UnlockFullGame") == (1))
                                {
                                        PlayerPrefs.SetInt("whichOutfit", (2));
                                        Lily.BroadcastMessage("change");
                                        audio.PlayOneShot(clickSound);
                                }
                                else{
                                        Instantiate(unlockDialogue, new Vector3((0), (0), (0)), Quaternion.identity);
                                        audio.PlayOneShot(clickSound);
                                }
                        // Uses the same full-game gate and dialogue as Maid, writing outfit code
                        // 3.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes School")))
                                if (PlayerPrefs.GetInt("UnlockFullGame") == (1))
                                {
                                        PlayerPrefs.SetInt("whichOutfit", (3));
                                        Lily.BroadcastMessage("change");
                                        audio.PlayOneShot(clickSound);
                                }
                                else{
                                        Instantiate(unlockDialogue, new Vector3((0), (0), (0)), Quaternion.identity);
                                        audio.PlayOneShot(clickSound);
                                }
                        // Sits behind the same "UnlockFullGame" gate, so without that flag it
                        // spawns the unlock dialogue like the locked outfits.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("UnlockStuff")))
                                if (PlayerPrefs.GetInt("UnlockFullGame") == (1))
                                {
                                        PlayerPrefs.SetInt("whichOutfit", (3));
                                        Lily.BroadcastMessage("change");
                                        audio.PlayOneShot(clickSound);
                                }
                                else{
                                        Instantiate(unlockDialogue, new Vector3((0), (0), (0)), Quaternion.identity);
                                        audio.PlayOneShot(clickSound);
                                }
                        // The last gated outfit, which writes code 4 when unlocked.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("clothes Swimsuit")))
                                if (PlayerPrefs.GetInt("UnlockFullGame") == (1))
                                {
                                        PlayerPrefs.SetInt("whichOutfit", (4));
                                        Lily.BroadcastMessage("change");
                                        audio.PlayOneShot(clickSound);
                                }
                                else{
                                        Instantiate(unlockDialogue, new Vector3((0), (0), (0)), Quaternion.identity);
                                        audio.PlayOneShot(clickSound);
                                }
                        // Credits and Back replace the scene after the transition delay. Rate and
                        // More Games only open a store page after half a second and leave this
                        // scene running.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("Credits")))
                        {
                                StartCoroutine(Credits());
                                audio.PlayOneShot(clickSound);
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("Rate")))
                        {
                                StartCoroutine(rate());
                                audio.PlayOneShot(clickSound);
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("More Games")))
                        {
                                StartCoroutine(games());
                                audio.PlayOneShot(clickSound);
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("Back")))
                        {
                                StartCoroutine(back());
                                audio.PlayOneShot(clickSound);
                        }
                        // Song labels are named by number, so the tapped name becomes whichSong
                        // directly. For example, if song 4 is playing and label 9 is tapped, f4
                        // turns black, audio.Stop() cuts g4 along with any click sound still
                        // sounding, then pie() turns f9 white and starts g9.
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("1")))
                        {
                                // Reading the name instead of writing a literal keeps each branch
                                // the same apart from its condition.
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("2")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("3")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("4")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("5")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("6")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("7")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("8")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("9")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("10")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("11")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("12")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("13")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("14")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("15")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        if ((hit2d.transform.name == (onClick) && hit2d.transform.name == ("16")))
                        {
                                whichSong = hit2d.transform.name;
                                tmNames.color = Color.black;
                                audio.Stop();
                                pie();
                        }
                        // An ending label responds only when its matching "EndingN" preference is
                        // 1. A tap on a locked ending does nothing and plays no sound, and the
                        // else-if chain stops at the first name that matches.
                        if ((hit2d.transform.name == (onClick)))
                                if (hit2d.transform.name == ("ending1") && PlayerPrefs.GetInt("Ending1") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        // transport() keeps the tapped name through its delay,
                                        // so this is the ending that loads.
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending2") && PlayerPrefs.GetInt("Ending2") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending3") && PlayerPrefs.GetInt("Ending3") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending4") && PlayerPrefs.GetInt("Ending4") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending5") && PlayerPrefs.GetInt("Ending5") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending6") && PlayerPrefs.GetInt("Ending6") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending7") && PlayerPrefs.GetInt("Ending7") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending8") && PlayerPrefs.GetInt("Ending8") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending9") && PlayerPrefs.GetInt("Ending9") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending10") && PlayerPrefs.GetInt("Ending10") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending11") && PlayerPrefs.GetInt("Ending11") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending12") && PlayerPrefs.GetInt("Ending12") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending13") && PlayerPrefs.GetInt("Ending13") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending14") && PlayerPrefs.GetInt("Ending14") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending15") && PlayerPrefs.GetInt("Ending15") == (1))
                                {
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                                else if (hit2d.transform.name == ("ending16") && PlayerPrefs.GetInt("Ending16") == (1))
                                {
                                        // ending16 is the last label handled, and a name outside
                                        // ending1 to ending16 falls through every branch.
                                        audio.PlayOneShot(clickSound);
                                        StartCoroutine(transport());
                                }
                }
        }

        /// <summary>
        /// Lights and plays the song named by whichSong. For "12" it fetches f12's TextMesh into
        /// tmNames, turns it white and plays g12 once. A value outside "1" to "16" matches no
        /// branch, so tmNames keeps its earlier label and nothing plays. It neither dims nor stops
        /// anything itself, so the caller does that when switching songs, as Update's song taps do.
        /// </summary>
        public virtual void pie()
        {
                if (whichSong == ("1"))
                {
                        // GetComponent runs on every call. If f1 had no TextMesh, tmNames would
                        // become null and the colour write on the next line would throw.
                        tmNames = (TextMesh)f1.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        // PlayOneShot does not loop, so the song stops when its clip ends, and it
                        // shares this AudioSource with the click sounds.
                        audio.PlayOneShot(g1);
                }
                if (whichSong == ("2"))
                {
                        tmNames = (TextMesh)f2.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g2);
                }
                if (whichSong == ("3"))
                {
                        tmNames = (TextMesh)f3.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g3);
                }
                if (whichSong == ("4"))
                {
                        tmNames = (TextMesh)f4.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g4);
                }
                if (whichSong == ("5"))
                {
                        tmNames = (TextMesh)f5.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g5);
                }
                if (whichSong == ("6"))
                {
                        tmNames = (TextMesh)f6.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g6);
                }
                if (whichSong == ("7"))
                {
                        tmNames = (TextMesh)f7.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g7);
                }
                if (whichSong == ("8"))
                {
                        tmNames = (TextMesh)f8.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g8);
                }
                if (whichSong == ("9"))
                {
                        tmNames = (TextMesh)f9.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g9);
                }
                if (whichSong == ("10"))
                {
                        tmNames = (TextMesh)f10.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g10);
                }
                if (whichSong == ("11"))
                {
                        tmNames = (TextMesh)f11.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g11);
                }
                if (whichSong == ("12"))
                {
                        tmNames = (TextMesh)f12.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g12);
                }
                if (whichSong == ("13"))
                {
                        tmNames = (TextMesh)f13.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g13);
                }
                if (whichSong == ("14"))
                {
                        tmNames = (TextMesh)f14.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g14);
                }
                if (whichSong == ("15"))
                {
                        tmNames = (TextMesh)f15.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g15);
                }
                if (whichSong == ("16"))
                {
                        tmNames = (TextMesh)f16.GetComponent(typeof(TextMesh));
                        tmNames.color = Color.white;
                        audio.PlayOneShot(g16);
                }
        }

        /// <summary>
        /// Opens the store page half a second after the tap, then half a second later writes the
        /// flag that the Idol outfit check in Update reads and broadcasts "Freedom" through the
        /// main camera's hierarchy. The flag is written whatever happens on the opened page.
        /// </summary>
        public virtual IEnumerator charms()
        {
                yield return new WaitForSeconds((0.5f));
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.DiggyDig");
                yield return new WaitForSeconds((0.5f));
                PlayerPrefs.SetInt("DiggyDig", (1));
                // Reaches every component on the main camera and its children that defines
                // Freedom. The default RequireReceiver option makes Unity log an error if none of
                // them does.
                Camera.main.BroadcastMessage("Freedom");
        }

        /// <summary>
        /// Spawns the transition object at the origin, gives it 1.5 seconds, then replaces the
        /// whole scene with "test Scene". The level load destroys this object, so nothing runs
        /// after it.
        /// </summary>
        public virtual IEnumerator Starter()
        {
                // The transition object comes from TitleMenu's static transfer field, which must
                // hold an object by now, since Instantiate throws on null.
                Instantiate(TitleMenu.transfer, new Vector3((0), (0), (0)), Quaternion.identity);
                yield return new WaitForSeconds((1.5f));
                // LoadLevel by name needs the scene in the build list under exactly this name.
                Application.LoadLevel("test Scene");
        }

        /// <summary>
        /// Maps the tapped ending label to its scene. ending1 to ending8 go to "Scene - …" levels,
        /// ending9 to ending12 to "Scene2 - …" and ending13 to ending16 to "Scene4 - …". Update
        /// starts this only for names ending1 to ending16, so one branch always loads. For example,
        /// ending11 loads "Scene2 - Jail Ending" 1.5 seconds after the tap.
        /// </summary>
        public virtual IEnumerator transport()
        {
                // Copied before the yield because Update rewrites onClick at every press,
                // including presses made during the delay.
                string ending = onClick;
                Instantiate(TitleMenu.transfer, new Vector3((0), (0), (0)), Quaternion.identity);
                yield return new WaitForSeconds((1.5f));
                // The ending is the one tapped before the wait; a press during it changes nothing.
                onClick = ending;
                if (onClick == ("ending1"))
                        Application.LoadLevel("Scene - Idol Ending");
                else if (onClick == ("ending2"))
                        Application.LoadLevel("Scene - Normal Guy Ending");
                else if (onClick == ("ending3"))
                        Application.LoadLevel("Scene - Hospital Ending");
                else if (onClick == ("ending4"))
                        Application.LoadLevel("Scene - Otaku Ending");
                else if (onClick == ("ending5"))
                        Application.LoadLevel("Scene - Duo Ending");
                else if (onClick == ("ending6"))
                        Application.LoadLevel("Scene - Insanity Ending");
                else if (onClick == ("ending7"))
                        Application.LoadLevel("Scene - Slave Ending");
                else if (onClick == ("ending8"))
                        Application.LoadLevel("Scene - Loser Ending");
                else if (onClick == ("ending9"))
                        Application.LoadLevel("Scene2 - Best Friends Ending");
                else if (onClick == ("ending10"))
                        Application.LoadLevel("Scene2 - Ignored Ending");
                else if (onClick == ("ending11"))
                        Application.LoadLevel("Scene2 - Jail Ending");
                else if (onClick == ("ending12"))
                        Application.LoadLevel("Scene2 - Lily Murder Ending");
                else if (onClick == ("ending13"))
                        Application.LoadLevel("Scene4 - Lovers Ending");
                else if (onClick == ("ending14"))
                        Application.LoadLevel("Scene4 - Yandere Ending");
                else if (onClick == ("ending15"))
                        Application.LoadLevel("Scene4 - Evil Time Machine Ending");
                else if (onClick == ("ending16"))
                        Application.LoadLevel("Scene4 - Good Time Machine Ending");
        }

        /// <summary>
        /// Follows the same transition pattern as Starter() but returns to the "Title" scene. It is
        /// reached both from the Back button and from the Escape key.
        /// </summary>
        public virtual IEnumerator back()
        {
                Instantiate(TitleMenu.transfer, new Vector3((0), (0), (0)), Quaternion.identity);
                yield return new WaitForSeconds((1.5f));
                Application.LoadLevel("Title");
        }

        /// <summary>
        /// Uses the same 1.5-second transition, then loads the "Credits" scene.
        /// </summary>
        public virtual IEnumerator Credits()
        {
                Instantiate(TitleMenu.transfer, new Vector3((0), (0), (0)), Quaternion.identity);
                yield return new WaitForSeconds((1.5f));
                Application.LoadLevel("Credits");
        }

        /// <summary>
        /// Opens the rating page half a second after the tap. There is no transition object and no
        /// scene change, so the menu stays usable afterwards.
        /// </summary>
        public virtual IEnumerator rate()
        {
                yield return new WaitForSeconds((0.5f));
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.LilysDayOff");
        }

        /// <summary>
        /// Works like rate() but opens the store's developer page instead.
        /// </summary>
        public virtual IEnumerator games()
        {
                yield return new WaitForSeconds((0.5f));
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }

        /// <summary>
        /// Waits half a second before spawning the transition, so Lily's reaction and tap sound
        /// come first, then waits 1.5 seconds more. The "Secret Options" scene therefore loads two
        /// seconds after the tap.
        /// </summary>
        public virtual IEnumerator secretMenu()
        {
                yield return new WaitForSeconds((0.5f));
                Instantiate(TitleMenu.transfer, new Vector3((0), (0), (0)), Quaternion.identity);
                yield return new WaitForSeconds((1.5f));
                Application.LoadLevel("Secret Options");
        }
}
