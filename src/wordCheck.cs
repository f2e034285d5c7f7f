/*
 * Loads word lists from text resources into static lookups. setLanguage reads the resource named
 * by the language code into wordList and wordArray, plus the fixed non and banned_words resources.
 * isWord, isnonWord and isCussWord lowercase their input before testing membership, so an entry
 * with capitals never matches. setLanguage must run before any lookup, and Start does this with
 * defaultLanguage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class wordCheck : MonoBehaviour {

	public string defaultLanguage = "en";
	[NonSerialized]
	public static Array wordArray = new Array();
	[NonSerialized]
	private static Dictionary < string, bool > wordList;
	[NonSerialized]
	private static Dictionary < string, bool > nonList;
	[NonSerialized]
	private static Dictionary < string, bool > bannedWords;

	public virtual void Start()
	{
		wordCheck.setLanguage(this.defaultLanguage);
	}

	public static bool isWord(string word)
	{
		return wordCheck.wordList.ContainsKey(word.ToLower());
	}

	public static void setLanguage(string res)
	{
		// Each line is trimmed; Dictionary.Add throws if two lines trim to the same text, two
		// blank lines included.
		string[] lines = (UnityEngine.Resources.Load(res) as TextAsset).text.Split(new char[] { "\n" [ 0]

		});
		wordCheck.wordList = new Dictionary < string, bool >();
		string[] tempArray;
		string[] tempArray2;

		for (var index = 0; index < lines.Length; index++) {
			wordCheck.wordList.Add(lines[index].Trim(), true);
			wordCheck.wordArray.push(lines[index].Trim());
		}

		tempArray = (UnityEngine.Resources.Load("non") as TextAsset).text.Split(new char[] { "\n" [ 0]

		});
		wordCheck.nonList = new Dictionary < string, bool >();

		for (var index = 0; index < tempArray.Length; index++)
			wordCheck.nonList.Add(tempArray[index].Trim(), true);

		tempArray2 = (UnityEngine.Resources.Load("banned_words") as TextAsset).text.Split(new char[] { "\n" [ 0]

		});
		wordCheck.bannedWords = new Dictionary < string, bool >();

		for (var index = 0; index < tempArray2.Length; index++)
			wordCheck.bannedWords.Add(tempArray2[index].Trim(), true);
	}

	public static bool isCussWord(string word)
	{
		return wordCheck.bannedWords.ContainsKey(word.ToLower());
	}

	public static bool isnonWord(string word)
	{
		return wordCheck.nonList.ContainsKey(word.ToLower());
	}
}
