/*
 * Turns the dictionary in wordCheck.wordArray into letter tiles carried by bees. init splits it
 * once into 3-, 4- and 5-letter lists. getWords then draws one word of each length, pushes their
 * 12 letters into letterCache and shuffles it. Every timeDelay seconds genTimer calls spawnBee,
 * which creates six bees and hangs a tile on each, taking letters from the end of letterCache
 * through letterPicker; wildTimer raises genWildTile so that one pick becomes a wild tile instead.
 * Update refills the cache when it drops to six or fewer, draws the last nine seconds of
 * guiscript.timer as fading numbers and spawns a flash on request. While exitscript.overlayOn is
 * set, timed spawning and all of Update's work pause.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class spawner : MonoBehaviour {

	/// <summary>
	/// Seconds between spawn waves in genTimer.
	/// </summary>
	public int timeDelay = 6;
	/// <summary>
	/// Seconds between wild-tile requests in wildTimer.
	/// </summary>
	public int timeDelay12 = 12;
	public Rigidbody bee_L;
	public Rigidbody bee_R;
	/// <summary>
	/// Set true each second by persecondTimer and cleared by finalCountdown, so Update draws at
	/// most one countdown number per tick.
	/// </summary>
	public bool fcOnce;

	[NonSerialized]
	public static bool makeFlash;
	public Rigidbody LetterA;
	public Rigidbody LetterB;
	public Rigidbody LetterC;
	public Rigidbody LetterD;
	public Rigidbody LetterE;
	public Rigidbody LetterF;
	public Rigidbody LetterG;
	public Rigidbody LetterH;
	public Rigidbody LetterI;
	public Rigidbody LetterJ;
	public Rigidbody LetterK;
	public Rigidbody LetterL;
	public Rigidbody LetterM;
	public Rigidbody LetterN;
	public Rigidbody LetterO;
	public Rigidbody LetterP;
	public Rigidbody LetterQ;
	public Rigidbody LetterR;
	public Rigidbody LetterS;
	public Rigidbody LetterT;
	public Rigidbody LetterU;
	public Rigidbody LetterV;
	public Rigidbody LetterW;
	public Rigidbody LetterX;
	public Rigidbody LetterY;
	public Rigidbody LetterZ;
	/// <summary>
	/// Prefab used instead of a letter when genWildTile is set.
	/// </summary>
	public Rigidbody wild;

	[NonSerialized]
	public static float curRackpos = -3.1f;
	/// <summary>
	/// Set by wildTimer or makeItWild; letterPicker turns the next pick into a wild tile and clears
	/// it.
	/// </summary>
	public bool genWildTile;

	public Rigidbody flash;
	/// <summary>
	/// Stays false until genTimer's first tick, so Update does not refill letterCache before then.
	/// </summary>
	public bool checkLetterCache;
	[NonSerialized]
	public static bool allowedWild = true;
	public string threeLetter = string.Empty;
	public string fourLetter = string.Empty;
	public string fiveLetter = string.Empty;
	[NonSerialized]
	public static string wordMade = string.Empty;
	[NonSerialized]
	public static string curWordCnt = string.Empty;
	public string randomWord = string.Empty;
	/// <summary>
	/// Lets init's loop do its setup once; it is cleared after the first pass.
	/// </summary>
	public bool initLists = true;
	[NonSerialized]
	public static string curWord = string.Empty;
	[NonSerialized]
	public static string prevLetter = string.Empty;
	[NonSerialized]
	public static string curLetter = string.Empty;
	public Array threeLetterArray = new Array();
	public Array fourLetterArray = new Array();
	public Array fiveLetterArray = new Array();
	/// <summary>
	/// Holds single chars, consumed from the end by letterPicker and topped up 12 at a time by
	/// getWords.
	/// </summary>
	public Array letterCache = new Array();
	/// <summary>
	/// letterPicker maps a letter to its position here plus one, so 'a' is 1 and 'z' is 26.
	/// </summary>
	public string alphabet = "abcdefghijklmnopqrstuvwxyz";

	/// <summary>
	/// Waits before spawning, so the first timed wave comes timeDelay seconds after Start; init has
	/// already spawned one at 1.5 s.
	/// </summary>
	public virtual IEnumerator genTimer()
	{
		while (true) {
			yield return new WaitForSeconds(this.timeDelay);

			if (!exitscript.overlayOn) {
				if (!this.checkLetterCache) {
					this.checkLetterCache = true;
				}

				this.spawnBee();
				// A wave takes up to six letters, so refilling at six or fewer keeps the next wave
				// supplied.
				if (this.letterCache.length <= 6) {
					this.getWords();
				}
			}
		}
	}

	public virtual IEnumerator wildTimer()
	{
		while (true) {
			yield return new WaitForSeconds(this.timeDelay12);

			if (spawner.allowedWild) {
				this.genWildTile = true;
			}
		}
	}

	public virtual IEnumerator persecondTimer()
	{
		while (true) {
			yield return new WaitForSeconds(1);
			this.fcOnce = true;
		}
	}

	public virtual void Start()
	{
		// Word arrays must be filled before getWords runs: init does so at 1.5 s, genTimer first
		// ticks at 6 s, and Update only refills after checkLetterCache is set by that tick.
		this.StartCoroutine_Auto(this.init());
		this.StartCoroutine_Auto(this.genTimer());
		this.StartCoroutine_Auto(this.wildTimer());
		this.StartCoroutine_Auto(this.persecondTimer());
	}

	public virtual int getLetterCache()
	{
		return this.letterCache.length;
	}

	public virtual IEnumerator init()
	{
		while (true) {
			// populateWordArrays reads wordCheck.wordArray, which wordCheck fills in its own
			// Start, so the wait lets that list exist first; after the first pass the loop keeps
			// running but does nothing.
			yield return new WaitForSeconds(1.5f);

			if (this.initLists) {
				this.populateWordArrays();
				this.getWords();
				this.spawnBee();
				this.initLists = false;
			}
		}
	}

	/// <summary>
	/// Not started in this class; once running, it empties the static wordMade every 3 seconds, so
	/// a stored word stays set for at most 3 s.
	/// </summary>
	public static IEnumerator showWordMade()
	{
		while (true) {
			yield return new WaitForSeconds(3);
			spawner.wordMade = string.Empty;
		}
	}

	public virtual void Update()
	{
		if (!exitscript.overlayOn) {
			// Only timer values 1 to 9 draw a number, and fcOnce limits that to one draw per
			// persecondTimer tick.
			if (guiscript.timer == 9 || guiscript.timer == 8 || guiscript.timer == 7 || guiscript.timer == 6 || guiscript.timer == 5 || guiscript.timer == 4 || guiscript.timer == 3 || guiscript.timer == 2 || guiscript.timer == 1) {
				if (this.fcOnce) {
					this.finalCountdown(guiscript.timer);
				}
			}

			// getWords adds 12 letters, so a cache of 6 becomes 18.
			if (this.checkLetterCache && this.letterCache.length <= 6) {
				Debug.Log("getwords: " + this.letterCache.length);
				this.getWords();
				Debug.Log("filled: " + this.letterCache.length);
			}
			if (spawner.makeFlash) {
				Rigidbody flashClone = null;
				// The flash appears at the fixed point (1.3, 1.2, -10).
				flashClone = (Rigidbody)Instantiate(this.flash, new Vector3(1.3f, 1.2f, -10), Quaternion.identity);
				spawner.makeFlash = false;
			}
		}
	}

	public virtual void populateWordArrays()
	{
		for (var index = 0; index < wordCheck.wordArray.length; index++) {
			// Concatenation turns the Array element into a string so its Length can be read; words
			// not of 3, 4 or 5 letters go into no list.
			var word = string.Empty + wordCheck.wordArray[index];
			if (word.Length == 3) this.threeLetterArray.push(wordCheck.wordArray[index]);
			if (word.Length == 4) this.fourLetterArray.push(wordCheck.wordArray[index]);
			if (word.Length == 5) this.fiveLetterArray.push(wordCheck.wordArray[index]);
		}
	}

	public virtual void getWords()
	{
		// Random.Range with ints excludes the upper bound, so passing length lets any word of each
		// array be picked. An empty array throws here.
		this.threeLetter = (string)this.threeLetterArray[UnityEngine.Random.Range(0, this.threeLetterArray.length)];
		this.fourLetter  = (string)this.fourLetterArray[UnityEngine.Random.Range(0, this.fourLetterArray.length)];
		this.fiveLetter  = (string)this.fiveLetterArray[UnityEngine.Random.Range(0, this.fiveLetterArray.length)];

		// Indexing a string yields a char, so letterCache holds chars; letterPicker turns each
		// back into a string before looking it up.
		for (var index = 0; index < this.threeLetter.Length; index++)
			this.letterCache.push(this.threeLetter[index]);

		for (var index = 0; index < this.fourLetter.Length; index++)
			this.letterCache.push(this.fourLetter[index]);

		for (var index = 0; index < this.fiveLetter.Length; index++)
			this.letterCache.push(this.fiveLetter[index]);

		// The whole cache is shuffled, so leftover letters mix with the 12 new ones and taking
		// from the end gives a random one.
		RandomizeArray(this.letterCache);
	}

	public static void RandomizeArray(Array arr)
	{
		// Arrays of length 0 or 1 are left unchanged, as the loop body never runs.
		for (var index = arr.length - 1; index > 0; index--) {
			// Range(0, index + 1) takes in index itself, so an element may stay in place, as in a
			// standard Fisher-Yates.
			var swapIndex = UnityEngine.Random.Range(0, index + 1);
			var temp = arr[index];
			arr[index] = arr[swapIndex];
			arr[swapIndex] = temp;
		}
	}

	/// <summary>
	/// Requests a wild tile outside wildTimer, with the same effect as its tick.
	/// </summary>
	public virtual void makeItWild()
	{
		this.genWildTile = true;
	}

	public virtual Rigidbody letterPicker()
	{
		Rigidbody picked = null;
		// Reads the last cached char: 'c' has IndexOf 2, plus one is 3, which selects LetterC; a
		// char outside the lowercase alphabet gives -1 + 1 = 0, which matches no case and leaves
		// picked null.
		var letterNumber = this.alphabet.IndexOf(string.Empty + this.letterCache[this.letterCache.length - 1]) + 1;
		// A pending wild request overrides the letter, but that letter is kept for a later pick.
		if (this.genWildTile) letterNumber = 27;
		var choice = letterNumber;

		switch (choice) {
		case 1:
			picked = this.LetterA;
			break;
		case 2:
			picked = this.LetterB;
			break;
		case 3:
			picked = this.LetterC;
			break;
		case 4:
			picked = this.LetterD;
			break;
		case 5:
			picked = this.LetterE;
			break;
		case 6:
			picked = this.LetterF;
			break;
		case 7:
			picked = this.LetterG;
			break;
		case 8:
			picked = this.LetterH;
			break;
		case 9:
			picked = this.LetterI;
			break;
		case 10:
			picked = this.LetterJ;
			break;
		case 11:
			picked = this.LetterK;
			break;
		case 12:
			picked = this.LetterL;
			break;
		case 13:
			picked = this.LetterM;
			break;
		case 14:
			picked = this.LetterN;
			break;
		case 15:
			picked = this.LetterO;
			break;
		case 16:
			picked = this.LetterP;
			break;
		case 17:
			picked = this.LetterQ;
			break;
		case 18:
			picked = this.LetterR;
			break;
		case 19:
			picked = this.LetterS;
			break;
		case 20:
			picked = this.LetterT;
			break;
		case 21:
			picked = this.LetterU;
			break;
		case 22:
			picked = this.LetterV;
			break;
		case 23:
			picked = this.LetterW;
			break;
		case 24:
			picked = this.LetterX;
			break;
		case 25:
			picked = this.LetterY;
			break;
		case 26:
			picked = this.LetterZ;
			break;
		case 27:
			picked = this.wild;
			break;
		}

		// splice(length - 1, 1) removes the letter just read; a wild pick leaves it and clears the
		// request, so one request gives one wild tile.
		if (this.genWildTile) this.genWildTile = false; else this.letterCache.splice(this.letterCache.length - 1, 1, new object[0]);
		return picked;
	}

	public virtual void spawnBee()
	{
		// With an empty cache no bees spawn; otherwise all six spawn even when fewer than six
		// letters remain.
		if (this.letterCache.length > 0) {
			Rigidbody beeLeftTop = null;
			Rigidbody beeLeftMiddle = null;
			Rigidbody beeLeftBottom = null;
			Rigidbody beeRightTop = null;
			Rigidbody beeRightMiddle = null;
			Rigidbody beeRightBottom = null;

			// Three bee_L at x = -4 and three bee_R at x = 4, each set at heights 5, 0 and -5.
			beeLeftTop = (Rigidbody)Instantiate(this.bee_L, new Vector3(-4, 5, 0), Quaternion.identity);
			beeLeftMiddle = (Rigidbody)Instantiate(this.bee_L, new Vector3(-4, 0, 0), Quaternion.identity);
			beeLeftBottom = (Rigidbody)Instantiate(this.bee_L, new Vector3(-4, -5, 0), Quaternion.identity);
			beeRightTop = (Rigidbody)Instantiate(this.bee_R, new Vector3(4, 5, 0), Quaternion.identity);
			beeRightMiddle = (Rigidbody)Instantiate(this.bee_R, new Vector3(4, 0, 0), Quaternion.identity);
			beeRightBottom = (Rigidbody)Instantiate(this.bee_R, new Vector3(4, -5, 0), Quaternion.identity);

			// Each tile has its own try, so if a pick or Instantiate throws, only that bee goes
			// without a tile and the rest are still filled.
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeLeftTop.transform.position, Quaternion.identity);

				// Parenting the tile to its bee makes it move with the bee.
				letterClone.transform.parent = beeLeftTop.transform;
			} catch (Exception) {
				Debug.Log("cloneletter1 error: ");
			}
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeLeftMiddle.transform.position, Quaternion.identity);

				letterClone.transform.parent = beeLeftMiddle.transform;
			} catch (Exception) {
				Debug.Log("cloneletter2 error: ");
			}
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeLeftBottom.transform.position, Quaternion.identity);

				letterClone.transform.parent = beeLeftBottom.transform;
			} catch (Exception) {
				Debug.Log("cloneletter3 error: ");
			}
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeRightTop.transform.position, Quaternion.identity);

				letterClone.transform.parent = beeRightTop.transform;
			} catch (Exception) {
				Debug.Log("cloneletter4 error: ");
			}
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeRightMiddle.transform.position, Quaternion.identity);

				letterClone.transform.parent = beeRightMiddle.transform;
			} catch (Exception) {
				Debug.Log("cloneletter5 error: ");
			}
			try {
				Rigidbody letterClone = null;
				letterClone = (Rigidbody)Instantiate(this.letterPicker(), beeRightBottom.transform.position, Quaternion.identity);

				letterClone.transform.parent = beeRightBottom.transform;
			} catch (Exception) {
				Debug.Log("cloneletter6 error: ");
			}
		}
	}

	public virtual void finalCountdown(object num)
	{
		// A red number fades out over one second via iTween, then heartfrown removes it; gravity
		// is off so it stays where it appears.
		GameObject template = new GameObject();
		GameObject countdown = Instantiate(template, new Vector3(0.4f, 0.6f, 0.5f), Quaternion.identity) as GameObject;
		Destroy(template);
		countdown.AddComponent(typeof(GUIText));
		countdown.AddComponent(typeof(Rigidbody));
		countdown.rigidbody.isKinematic = false;
		countdown.rigidbody.useGravity = false;
		// num arrives as a boxed int; concatenation gives its digits, so 7 shows "7".
		countdown.guiText.text = string.Empty + num;
		Debug.Log(num);
		countdown.guiText.color = Color.red;
		countdown.guiText.fontSize = 125;
		countdown.guiText.font = (Font)Resources.Load("andyb", typeof(Font));
		countdown.AddComponent("heartfrown");
		iTween.FadeTo(countdown.gameObject, 0, 1);
		// Update draws no further number until persecondTimer sets fcOnce again.
		this.fcOnce = false;
	}
}
