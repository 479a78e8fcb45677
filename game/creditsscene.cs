/*
 * Runs a menu scene with sixteen song labels and sixteen ending labels. Tapping a song label plays
 * that song and highlights its label. Other labels load scenes or open external pages after a
 * short delay. Update turns each press and release on the same collider into one action. Song taps
 * go through pie, and scene changes go through coroutines that spawn TitleMenu.transfer and load a
 * level 1.5 s later. pie also tracks the order in which songs are played, using counter2 and
 * counter3, and saves unlock keys to PlayerPrefs when either of two sequences is completed.
 */
using UnityEngine;
using System.Collections;

public class creditsscene : MonoBehaviour {
	
	public TextMesh tm;
	public int scene1Progress;
	public Ray ray;
	/// <summary>
	/// Refreshed every frame by a point raycast at the cursor, so it holds whatever collider is
	/// under the pointer in that frame; being static, it is shared by every instance of this class.
	/// </summary>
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
	/// The song label currently drawn white. A song tap turns it black before pie points it at the
	/// new label, so only one label stays highlighted. It must already hold a TextMesh before the
	/// first song tap, which Start ensures only when endings is 0.
	/// </summary>
	public TextMesh tmNames;
	public GameObject star;
	public Vector3 starOriginalPos;
	public GameObject choice;
	public bool choiceWait;
	public int whichChoice;
	public AudioClip clickSound;
	public GameObject transfer2;
	public static GameObject transfer;
	/// <summary>
	/// Progress through the song order 7, 4, 4, 7, from 0 to 4; see pie for how each step is taken
	/// and when it drops back to 0.
	/// </summary>
	public int counter;
	public int counter2;
	/// <summary>
	/// Progress through the song order 1, 2, 1, from 0 to 4, advanced only by songs 1 and 2 inside
	/// pie.
	/// </summary>
	public int counter3;
	/// <summary>
	/// Set true at the start of each pie call and cleared by any branch that advanced counter2 or
	/// counter3; if it is still true at the end of the call, counter2 is reset.
	/// </summary>
	public bool stopper;
	public AudioClip secretUnlocked;
	public string str;
	public AudioClip textSound;
	public float speed;
	public bool ready;
	public int inCheck;
	public string line;
	public bool finisher;
	public int activateEnter;
	public static bool disabled;
	public float oldSpeed;
	public SpriteRenderer spot1tex;
	public GameObject spot1;
	public GameObject bar;
	/// <summary>
	/// Name of the collider under the cursor at mouse-down, or an empty string if there was none; a
	/// mouse-up acts only if the same name is still under the cursor.
	/// </summary>
	public string onClick;
	public GameObject insObj;
	public GameObject screenFlash;
	public GameObject lilyIntro;
	public GameObject support;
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
	/// Labels f1 to f16 pair by number with clips g1 to g16 and with the whichSong values "1" to
	/// "16".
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
	/// Digit string "1" to "16" naming the song pie should play; any other value makes pie play
	/// nothing and leave every label as it is.
	/// </summary>
	public string whichSong;
	/// <summary>
	/// When 0, Start plays a random song as the scene opens; any other value skips that.
	/// </summary>
	public int endings;
	
	public void Start () {
		if(endings == 0) {
			// With int arguments Random.Range excludes the upper bound, so rand is 1 to 16 and
			// exactly one branch runs. With both counters at 0, the opening song can already count
			// as a first step: a random 7 leaves counter2 at 1, and a random 1 leaves counter3 at
			// 1.
			int rand = Random.Range(1,17);
			if(rand == 1) {
				whichSong = "1";
				pie();
			}
			if(rand == 2) {
				whichSong = "2";
				pie();
			}
			if(rand == 3) {
				whichSong = "3";
				pie();
			}
			if(rand == 4) {
				whichSong = "4";
				pie();
			}
			if(rand == 5) {
				whichSong = "5";
				pie();
			}
			if(rand == 6) {
				whichSong = "6";
				pie();
			}
			if(rand == 7) {
				whichSong = "7";
				pie();
			}
			if(rand == 8) {
				whichSong = "8";
				pie();
			}
			if(rand == 9) {
				whichSong = "9";
				pie();
			}
			if(rand == 10) {
				whichSong = "10";
				pie();
			}
			if(rand == 11) {
				whichSong = "11";
				pie();
			}
			if(rand == 12) {
				whichSong = "12";
				pie();
			}
			if(rand == 13) {
				whichSong = "13";
				pie();
			}
			if(rand == 14) {
				whichSong = "14";
				pie();
			}
			if(rand == 15) {
				whichSong = "15";
				pie();
			}
			if(rand == 16) {
				whichSong = "16";
				pie();
			}
		}
	}
	
	public void Update () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// A zero direction turns the cast into a point query at the cursor's world position; with
		// nothing there, hit2d.transform is null.
		hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if(Input.GetMouseButtonDown(0)) {
			inCheck = 1;
			if(hit2d.transform != null) {
				onClick = hit2d.transform.name;
			} else {
				onClick = "";
			}
		}
		if(Input.GetKeyDown(KeyCode.Escape)) {
			StartCoroutine(back());
			audio.PlayOneShot(clickSound);
		}
		// A mouse-up counts only when a collider is under the cursor and its name equals onClick,
		// so pressing on one label and releasing on another does nothing.
		if(Input.GetMouseButtonUp(0) && hit2d.transform != null) {
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Start"){
				StartCoroutine(Starter());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Credits"){
				StartCoroutine(Credits());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Rate"){
				StartCoroutine(rate());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "More Games"){
				StartCoroutine(games());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Support"){
				// GetInt returns 0 for a missing key, so until pie completes the 1, 2, 1 order,
				// this shows the support prefab instead of loading the secret menu.
				if(PlayerPrefs.GetInt("supported") == 1) {
					StartCoroutine(secretMenu());
					audio.PlayOneShot(clickSound);
				}
				else {
					Instantiate(support, new Vector3(0, 0, 0), Quaternion.identity);
					audio.PlayOneShot(clickSound);
				}
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Back"){
				StartCoroutine(back());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "Follow"){
				StartCoroutine(follow());
				audio.PlayOneShot(clickSound);
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "1"){
				// Song taps play no click sound. The old label goes black and Stop halts the
				// source before pie highlights the new label and plays its clip.
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "2"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "3"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "4"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "5"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "6"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "7"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "8"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "9"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "10"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "11"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "12"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "13"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "14"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "15"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick && hit2d.transform.name == "16"){
				whichSong = hit2d.transform.name;
				tmNames.color = Color.black;
				audio.Stop();
				pie();
			}
			if(hit2d.transform.name == onClick){
				// An ending label acts only once PlayerPrefs marks that ending with 1; a locked
				// ending gives no sound and no transition.
				if(hit2d.transform.name == "ending1" && PlayerPrefs.GetInt("Ending1") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending2" && PlayerPrefs.GetInt("Ending2") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending3" && PlayerPrefs.GetInt("Ending3") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending4" && PlayerPrefs.GetInt("Ending4") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending5" && PlayerPrefs.GetInt("Ending5") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending6" && PlayerPrefs.GetInt("Ending6") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending7" && PlayerPrefs.GetInt("Ending7") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending8" && PlayerPrefs.GetInt("Ending8") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending9" && PlayerPrefs.GetInt("Ending9") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending10" && PlayerPrefs.GetInt("Ending10") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending11" && PlayerPrefs.GetInt("Ending11") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending12" && PlayerPrefs.GetInt("Ending12") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending13" && PlayerPrefs.GetInt("Ending13") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending14" && PlayerPrefs.GetInt("Ending14") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending15" && PlayerPrefs.GetInt("Ending15") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
				else if(hit2d.transform.name == "ending16" && PlayerPrefs.GetInt("Ending16") == 1) {
					audio.PlayOneShot(clickSound);
					StartCoroutine(transport());
				}
			}
		}
	}
	
	public void pie () {
		stopper = true;
		if(whichSong == "1") {
			tmNames = f1.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g1);
			// counter3 steps: song 1 at 0, song 2 at 1, then song 1 at 3. Other songs do not reset
			// counter3, so they do not break this sequence.
			if(counter3 == 0) {
				counter3++;
				stopper = false;
			}
			if(counter3 == 3) {
				counter3++;
				stopper = false;
			}
		}
		if(whichSong == "2") {
			tmNames = f2.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g2);
			// Because 1 is tested before 2, a single tap of song 2 at 1 raises counter3 to 2 and
			// then straight away to 3. That is why song 1 is next expected at 3.
			if(counter3 == 1) {
				counter3++;
				stopper = false;
			}
			if(counter3 == 2) {
				counter3++;
				stopper = false;
			}
		}
		if(whichSong == "3") {
			tmNames = f3.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g3);
		}
		if(whichSong == "4") {
			tmNames = f4.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			// Testing 2 before 1 makes each tap advance a single step: at 1 a tap gives 2, and
			// only a second tap gives 3. Together with song 7 at 0 and at 3, the full order is 7,
			// 4, 4, 7.
			if(counter2 == 2) {
				counter2++;
				stopper = false;
			}
			if(counter2 == 1) {
				counter2++;
				stopper = false;
			}
			audio.PlayOneShot(g4);
		}
		if(whichSong == "5") {
			tmNames = f5.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g5);
		}
		if(whichSong == "6") {
			tmNames = f6.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g6);
		}
		if(whichSong == "7") {
			tmNames = f7.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			if(counter2 == 0) {
				counter2++;
				stopper = false;
			}
			if(counter2 == 3) {
				counter2++;
				stopper = false;
			}
			audio.PlayOneShot(g7);
		}
		if(whichSong == "8") {
			tmNames = f8.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g8);
		}
		if(whichSong == "9") {
			tmNames = f9.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g9);
		}
		if(whichSong == "10") {
			tmNames = f10.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g10);
		}
		if(whichSong == "11") {
			tmNames = f11.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g11);
		}
		if(whichSong == "12") {
			tmNames = f12.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g12);
		}
		if(whichSong == "13") {
			tmNames = f13.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g13);
		}
		if(whichSong == "14") {
			tmNames = f14.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g14);
		}
		if(whichSong == "15") {
			tmNames = f15.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g15);
		}
		if(whichSong == "16") {
			tmNames = f16.GetComponent<TextMesh>();
			tmNames.color = Color.white;
			audio.PlayOneShot(g16);
		}
		// Any other song, or 4 or 7 out of turn, leaves stopper true and sends counter2 back to 0;
		// for example 7, 4, 5 ends at 0. A call that advanced counter3 also clears stopper, so
		// songs 1 or 2 played at their step do not reset counter2.
		if(stopper) {
			counter2 = 0;
		}
		// counter2 is not cleared here, so it stays 4 until a later call leaves stopper true. The
		// keys are saved and the sound plays on each call that ends with counter2 at 4.
		if(counter2 == 4) {
			PlayerPrefs.SetInt("UnlockFullGame", 1);
			PlayerPrefs.SetInt("Shared", 1);
			audio.PlayOneShot(secretUnlocked);
		}
		// Reaching 4 saves the key once; counter3 then starts over.
		if(counter3 == 4) {
			counter3 = 0;
			PlayerPrefs.SetInt("supported", 1);
			audio.PlayOneShot(secretUnlocked);
			// Finds the active object named Texter and invokes its changer method by message.
			GameObject.Find("Texter").SendMessage("changer");
		}
	}
	
	/// <summary>
	/// Spawns the transition object held in TitleMenu's static field, waits 1.5 s while it plays,
	/// then loads the test Scene level.
	/// </summary>
	public IEnumerator Starter () {
		Instantiate(TitleMenu.transfer, new Vector3(0, 0, 0), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("test Scene");
	}
	
	/// <summary>
	/// Loads the ending tapped before the wait, whatever is pressed during the 1.5 s.
	/// </summary>
	public IEnumerator transport () {
		string ending = onClick;
		Instantiate(TitleMenu.transfer, new Vector3(0, 0, 0), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		onClick = ending;
		// The labels ending1 to ending16 map one to one onto the scene names below. Update starts
		// this coroutine only for those names, so one branch always loads a scene.
		if(onClick == "ending1") Application.LoadLevel("Scene - Idol Ending");
		else if(onClick == "ending2") Application.LoadLevel("Scene - Normal Guy Ending");
		else if(onClick == "ending3") Application.LoadLevel("Scene - Hospital Ending");
		else if(onClick == "ending4") Application.LoadLevel("Scene - Otaku Ending");
		else if(onClick == "ending5") Application.LoadLevel("Scene - Duo Ending");
		else if(onClick == "ending6") Application.LoadLevel("Scene - Insanity Ending");
		else if(onClick == "ending7") Application.LoadLevel("Scene - Slave Ending");
		else if(onClick == "ending8") Application.LoadLevel("Scene - Loser Ending");
		else if(onClick == "ending9") Application.LoadLevel("Scene2 - Best Friends Ending");
		else if(onClick == "ending10") Application.LoadLevel("Scene2 - Ignored Ending");
		else if(onClick == "ending11") Application.LoadLevel("Scene2 - Jail Ending");
		else if(onClick == "ending12") Application.LoadLevel("Scene2 - Lily Murder Ending");
		else if(onClick == "ending13") Application.LoadLevel("Scene4 - Lovers Ending");
		else if(onClick == "ending14") Application.LoadLevel("Scene4 - Yandere Ending");
		else if(onClick == "ending15") Application.LoadLevel("Scene4 - Evil Time Machine Ending");
		else if(onClick == "ending16") Application.LoadLevel("Scene4 - Good Time Machine Ending");
	}

	/// <summary>
	/// Uses the same 1.5 s transition as Starter to return to the title scene; both the Back label
	/// and the Escape key start it.
	/// </summary>
	public IEnumerator back () {
		Instantiate(TitleMenu.transfer, new Vector3(0, 0, 0), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Title");
	}
	
	/// <summary>
	/// Reached only from the Support label once the supported key is 1.
	/// </summary>
	public IEnumerator secretMenu () {
		Instantiate(TitleMenu.transfer, new Vector3(0, 0, 0), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Secret Options");
	}
	
	/// <summary>
	/// Uses the same transition and delay as back, then loads the credits scene.
	/// </summary>
	public IEnumerator Credits () {
		Instantiate(TitleMenu.transfer, new Vector3(0, 0, 0), Quaternion.identity);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Credits");
	}

	/// <summary>
	/// rate, games and follow wait 0.5 s after the click sound starts, then open an external page
	/// with no transition object and no scene change.
	/// </summary>
	public IEnumerator rate () {
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
	}

	public IEnumerator games () {
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	public IEnumerator follow () {
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://twitter.com/examplestudio");
	}
}
