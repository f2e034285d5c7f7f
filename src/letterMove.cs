/*
 * A clickable letter tile that follows the object holding it until it is clicked, then flies to
 * the rack and adds its character to the shared word kept in spawner. Update turns the collider
 * off while the tile sits on the rack or an overlay is shown, and otherwise keeps the tile just
 * below its holder. A click appends the letter, restarts the word after six characters, and then
 * checks the last letter pair and the whole word through wordCheck. A rejected pair or word clears
 * the rack; otherwise a length-based pending score is added to guiscript.score once the word, or a
 * wildcard filling of it, is recognised.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class letterMove : MonoBehaviour
{
	public AudioClip blip;

	public AudioClip ting;

	public AudioClip blip2;

	public AudioClip blip3;

	public AudioClip blip4;

	public AudioClip blip5;

	public AudioClip blip6;

	/// <summary>
	/// Vertical gap kept between the tile and its holder while it is not on the rack.
	/// </summary>
	public int yOffset = 1;

	/// <summary>
	/// Set on click so Update stops pinning the tile to its holder while the tween carries it to
	/// the rack.
	/// </summary>
	public bool isOnRack;

	/// <summary>
	/// Makes sure the holder is detached only once.
	/// </summary>
	public bool hasParent = true;

	/// <summary>
	/// Wanted collider state, worked out and applied again every frame in Update.
	/// </summary>
	public bool hasCollider = true;

	/// <summary>
	/// Letters tried in this order for a wildcard, so the earliest one that makes a word is the one
	/// used.
	/// </summary>
	public string alphabet = "abcdefghijklmnopqrstuvwxyz";

	public string holdWord = string.Empty;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
        // A tile already on the rack cannot be clicked again.
        if (transform.parent.name == "letterrack")
        {
            hasCollider = false;
        }
        if (!exitscript.overlayOn && transform.parent.name != "letterrack")
        {
            hasCollider = true;
            if (!isOnRack)
            {
                // Keeps the holder's x and z and lowers y, e.g. a holder at (2, 5, 0) with yOffset
                // 1 puts the tile at (2, 4, 0).
                transform.position = new Vector3(transform.parent.transform.position.x, transform.parent.transform.position.y - yOffset, transform.parent.transform.position.z);
            }
        }
        else
        if (exitscript.overlayOn)
        {
            // While the overlay is on, no tile can be clicked, wherever it is.
            hasCollider = false;
        }
        if (hasCollider)
        {
            transform.collider.enabled = true;
        }
        else
        if (!hasCollider)
        {
            transform.collider.enabled = false;
        }
	}

	public virtual void OnMouseDown()
	{
        isOnRack = true;
        AudioSource.PlayClipAtPoint(blip, transform.position, 2);
        GameObject rack = GameObject.Find("letterrack");
        string letter = string.Empty;
        // Wild tiles add "_", which iterateWild fills in later; other tiles add the first
        // character of their object name, and an empty name makes letter[0] throw.
        if (transform.name.Contains("wild"))
        {
            letter = "_";
        }
        else
        {
            letter = letter + transform.name;
        }
        spawner.curWord += letter[0];
        // A seventh character empties the rack and starts the word again with just this letter,
        // e.g. "abcdef" plus "g" becomes "g" with the slot reset to -3.1.
        if (spawner.curWord.Length > 6)
        {
            foreach (Transform child in rack.transform)
            {
                // Destroy takes effect at the end of the frame, and this tile is not yet a child
                // of the rack, so it survives the clear.
                UnityEngine.Object.Destroy(child.gameObject);
            }
            spawner.curWord = string.Empty;
            spawner.curWord += letter[0];
            spawner.curRackpos = -3.1f;
            guiscript.TMPscore = 0;
        }
        if (hasParent)
        {
            transform.parent.DetachChildren();
            hasParent = false;
        }
        // Slot x is curRackpos + 0.6, so after a reset the tiles land at -2.5, -1.5, -0.5 and so
        // on, because curRackpos goes up by 1 per tile.
        iTween.MoveTo(this.gameObject, new Vector3(spawner.curRackpos + 0.6f, 3.8f, 0), 1);
        spawner.curRackpos++;
        iTween.FadeTo(this.gameObject, 1, 0.5f);
        // Once parented to the rack, the tile is switched off by Update and removed by clearRack
        // along with the others.
        transform.parent = rack.transform;
        spawner.prevLetter = spawner.curLetter;
        spawner.curLetter = letter[0].ToString();
        // The previous and current letters form a pair, e.g. "q" then "z" gives "qz", which is
        // checked on its own.
        string pair = spawner.prevLetter + spawner.curLetter;
        if (wordCheck.isnonWord(pair) || wordCheck.isCussWord(spawner.curWord))
        {
            // clearRack walks this tile's parent, which is now the rack, so this tile is destroyed
            // as well.
            clearRack();
        }
        else if (spawner.curWord.Length > 0)
        {
            // Pending score by word length: 1, 2, 10, 20, 50 or 100. It is only added to the real
            // score when a word is recognised.
            if (spawner.curWord.Length == 1)
            {
                guiscript.TMPscore = 1;
            }
            else if (spawner.curWord.Length == 2)
            {
                guiscript.TMPscore = 2;
            }
            else if (spawner.curWord.Length == 3)
            {
                guiscript.TMPscore = 10;
            }
            else if (spawner.curWord.Length == 4)
            {
                guiscript.TMPscore = 20;
            }
            else if (spawner.curWord.Length == 5)
            {
                guiscript.TMPscore = 50;
            }
            else if (spawner.curWord.Length == 6)
            {
                guiscript.TMPscore = 100;
            }
            // A word holding "_" never goes to isWord as it is; it is resolved only by trying
            // letters in its place.
            if (spawner.curWord.Contains("_"))
            {
                spawner.allowedWild = false;
                iterateWild(spawner.curWord);
            }
            else if (wordCheck.isWord(spawner.curWord))
            {
                guiscript.score += guiscript.TMPscore;
                racksounds(spawner.curWord.Length);
                spawner.makeFlash = true;
                spawner.wordMade = spawner.curWord;
                // Runs spawner's showWordMade coroutine on this component so the made word is
                // displayed.
                StartCoroutine_Auto(spawner.showWordMade());
                guiscript.TMPscore = 0;
            }
        }
	}

	/// <summary>
	/// Replaces every "_" with the same letter, trying a to z, and scores the first guess that is a
	/// word, so "__" tries "aa", "bb" and so on. If no letter matches, nothing is scored and
	/// TMPscore is left as it was.
	/// </summary>
	public virtual void iterateWild(string word)
	{
        holdWord = word;
        for (int i = 0; i < alphabet.Length; i++)
        {
            string pattern = holdWord;
            string guess = pattern.Replace("_", alphabet[i].ToString());
            if (wordCheck.isWord(guess))
            {
                guiscript.score += guiscript.TMPscore;
                racksounds(guess.Length);
                spawner.makeFlash = true;
                spawner.wordMade = guess;
                StartCoroutine_Auto(spawner.showWordMade());
                guiscript.TMPscore = 0;
                break;
            }
        }
	}

	/// <summary>
	/// Picks the clip by word length, 1 to 6; any other length plays nothing. Length 1 reuses the
	/// click sound.
	/// </summary>
	public virtual void racksounds(int num)
	{
        int num2 = num;
        if (num2 == 1)
        {
            AudioSource.PlayClipAtPoint(blip, transform.position, 2);
        }
        else
        if (num2 == 2)
        {
            AudioSource.PlayClipAtPoint(blip2, transform.position, 2);
        }
        else
        if (num2 == 3)
        {
            AudioSource.PlayClipAtPoint(blip3, transform.position, 2);
        }
        else
        if (num2 == 4)
        {
            AudioSource.PlayClipAtPoint(blip4, transform.position, 2);
        }
        else
        if (num2 == 5)
        {
            AudioSource.PlayClipAtPoint(blip5, transform.position, 2);
        }
        else
        if (num2 == 6)
        {
            AudioSource.PlayClipAtPoint(blip6, transform.position, 2);
        }
	}

	/// <summary>
	/// Destroys every child of this tile's parent, which is the rack once the tile has been placed,
	/// and resets the word, the next slot and the pending score; prevLetter and curLetter are kept.
	/// </summary>
	public virtual void clearRack()
	{
        foreach (Transform child in transform.parent)
        {
            UnityEngine.Object.Destroy(child.gameObject);
        }
        spawner.curWord = string.Empty;
        spawner.curRackpos = -3.1f;
        guiscript.TMPscore = 0;
	}

	/// <summary>
	/// Builds a GUIText popup that shows the text in the given colour, drifts upward at 0.25 units
	/// per second with gravity off, and fades out over one second.
	/// </summary>
	public virtual void wordPop(string score, Color color)
	{
        GameObject template = new GameObject();
        GameObject popup = UnityEngine.Object.Instantiate(template, new Vector3(0.5f, 0.75f, 0.5f), Quaternion.identity) as GameObject;
        // The blank template is needed only for cloning, so it is removed straight away.
        UnityEngine.Object.Destroy(template);
        popup.AddComponent(typeof(GUIText));
        popup.AddComponent(typeof(Rigidbody));
        popup.rigidbody.isKinematic = false;
        popup.rigidbody.useGravity = false;
        popup.AddComponent("heartfrown");
        popup.guiText.text = score;
        popup.guiText.color = color;
        popup.guiText.fontSize = 75;
        popup.guiText.font = (Font)Resources.Load("andyb", typeof(Font));
        popup.rigidbody.velocity = popup.transform.TransformDirection(Vector3.up * 0.25f);
        iTween.FadeTo(popup.gameObject, 0, 1);
	}
}
