// The scripts keep static state, so the tests run one at a time.
using UnityEngine;
using UnityEngine.UI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class gameTests
{
	/// <summary>A new round from the title, 1.6 s in: the lists are loaded and the first bees are out.</summary>
	static spawner round()
	{
		// Calling register again is harmless: it makes new prefabs and overwrites each builder in
		// Engine.levels by its key.
		levels.register();
		Engine.Load("title");
		// The tap's own frame already switches Engine.level to SB_game, so the frames run next
		// belong to the new round.
		Assert.True(play.tap("play"));
		// At 1/64 s a frame, 1.6 s is about 103 frames, since Run steps until the clock reaches
		// the end.
		Engine.Run(1.6f);
		return GameObject.Find("spawner").GetComponent<spawner>();
	}

	/// <summary>Six bees more, carrying these letters (a wild tile takes none), through spawner's own picking.</summary>
	static void wave(spawner bees, string letters)
	{
		// A fresh Array drops whatever letters the round had queued, so the next bees take from
		// these alone.
		bees.letterCache = new UnityScript.Lang.Array();
		foreach (char letter in letters) bees.letterCache.push(letter);
		bees.spawnBee();
	}

	static void spell(string letters)
	{
		// An underscore stands for the wild tile, whose prefab is named "wild"; a tap fails the
		// test when no enabled collider of that name is on screen.
		foreach (char letter in letters) Assert.True(play.tap(letter == '_' ? "wild" : letter.ToString()));
	}

	/// <summary>
	/// Unlike play.rack, this gives the Transforms, so tests can read the tiles' positions and
	/// colliders.
	/// </summary>
	static List<Transform> racked() => GameObject.Find("letterrack").transform.Cast<Transform>().ToList();

	[Fact]
	public void wordListsAnswerInAnyCaseAndAgree()
	{
		// No level is loaded here, so this test needs no register or Load.
		wordCheck.setLanguage("en");
		Assert.True(wordCheck.isWord("Cat"));
		Assert.False(wordCheck.isWord("cta"));
		Assert.True(wordCheck.isnonWord("AQ"));
		Assert.False(wordCheck.isnonWord("ca"));
		Assert.True(wordCheck.isCussWord("Crap"));
		Assert.False(wordCheck.isCussWord("cat"));
		// A word holding a pair from non, or a banned word, could never be spelled.
		foreach (string word in wordCheck.wordArray.Cast<string>().Where(w => w.Length > 0))
		{
			Assert.False(wordCheck.isCussWord(word), word);
			// Each start index gives one pair: "cat" yields 0 and 1, so "ca" and "at" are checked;
			// a one-letter word checks none.
			Assert.DoesNotContain(Enumerable.Range(0, word.Length - 1), i => wordCheck.isnonWord(word.Substring(i, 2)));
		}
	}

	[Fact]
	public void titleButtonsLoadTheirLevelsAndPlayResetsTheRound()
	{
		levels.register();
		(guiscript.score, spawner.wordMade, spawner.curWord, spawner.curRackpos, newertimer.mytimer, spawner.allowedWild) = (70, "cat", "ca", 2, 3, false);
		Engine.Load("title");
		Assert.True(play.tap("play"));
		Assert.Equal("SB_game", Engine.level);
		Assert.Equal((0, "", "", -3.1f, 120f, true), (guiscript.score, spawner.wordMade, spawner.curWord, spawner.curRackpos, newertimer.mytimer, spawner.allowedWild));
		// Each of the other title buttons leads to a level whose play button returns to the game.
		foreach ((string button, string level) in new[] { ("scores", "SB_score"), ("credits", "SB_credits") })
		{
			Engine.Load("title");
			Assert.True(play.tap(button));
			Assert.Equal(level, Engine.level);
			Assert.True(play.tap("play"));
			Assert.Equal("SB_game", Engine.level);
		}
	}

	[Fact]
	public void beesBringLettersOfWordsFromTheListThenAWildTile()
	{
		spawner bees = round();
		string[] picked = { bees.threeLetter, bees.fourLetter, bees.fiveLetter };
		Assert.Equal(new[] { 3, 4, 5 }, picked.Select(w => w.Length));
		Assert.All(picked, w => Assert.True(wordCheck.isWord(w)));
		string letters = string.Concat(picked);
		Assert.Equal(6, play.bees().Count);
		// IndexOf gives -1 for a letter not left in the pool, and Remove then throws, so each bee
		// must carry an unused letter of the three words.
		foreach (string letter in play.bees()) letters = letters.Remove(letters.IndexOf(letter), 1);
		Engine.Run(4.5f);
		Assert.Equal(12, play.bees().Count);
		// By about 6.1 s there are twelve bees and still no wild tile; by about 18.1 s there are
		// 24, one of them wild.
		Assert.DoesNotContain("wild", play.bees());
		Engine.Run(12);
		Assert.Equal(24, play.bees().Count);
		Assert.Contains("wild", play.bees());
	}

	[Fact]
	public void aWordSpelledOnTheRackScoresAndShowsForThreeSeconds()
	{
		// The six bees carry x, y, z, c, a and t; only c, a and t are tapped.
		wave(round(), "xyzcat");
		spell("cat");
		Assert.Equal(new[] { "c", "a", "t" }, play.rack());
		Assert.Equal(10, guiscript.score);
		Assert.Contains("cat", Engine.labels);
		// Clip names come from the script fields that hold them, so blip3 is that field's clip.
		Assert.Contains("blip3", Engine.sounds);
		Engine.Run(1);
		// After a second the tiles sit one unit apart; rounding to three places absorbs float
		// error from the tween.
		Assert.Equal(new[] { -2.5f, -1.5f, -0.5f }, racked().Select(t => (float)Math.Round(t.position.x, 3)));
		Assert.All(racked(), t => Assert.False(t.collider.enabled));
		Engine.Run(2.1f);
		Assert.Equal("", spawner.wordMade);
		Assert.DoesNotContain("cat", Engine.labels);
	}

	[Fact]
	public void theWildTileCompletesAWord()
	{
		spawner bees = round();
		bees.makeItWild();
		wave(bees, "xyzqac");
		// The q bee is a decoy; the wild tile must stand for a letter that makes "ca" plus one
		// letter a word.
		spell("ca_");
		Assert.Equal(10, guiscript.score);
		Assert.Matches("^ca.$", spawner.wordMade);
		Assert.True(wordCheck.isWord(spawner.wordMade));
		Assert.False(spawner.allowedWild);
	}

	[Fact]
	public void theRackClearsOnANonPairABannedWordAndASeventhLetter()
	{
		foreach ((string letters, string left) in new[] { ("caq", ""), ("crap", ""), ("betters", "s") })
		{
			spawner bees = round();
			// Letters go out in waves of six padded with x: "betters" makes "better" and "xxxxxs";
			// "caq" makes "xxxcaq" and then all x.
			wave(bees, letters.Substring(0, Math.Min(6, letters.Length)).PadLeft(6, 'x'));
			wave(bees, letters.Substring(Math.Min(6, letters.Length)).PadLeft(6, 'x'));
			spell(letters);
			// "aq" is a non pair and "crap" is banned, so both racks empty; "betters" keeps only
			// its seventh letter.
			Assert.Equal(left, string.Concat(play.rack()));
			Assert.Equal(left, spawner.curWord);
		}
	}

	[Fact]
	public void theClockCountsDownTicksShowsRedNumbersAndEndsTheRound()
	{
		levels.register();
		Engine.Load("title");
		play.tap("play");
		Text clock = GameObject.Find("clock").GetComponent<Text>();
		Assert.Equal("2:00", clock.text);
		Engine.Run(45);
		// 45 s after the tap the clock reads 1:15, 75 of its 120 seconds left; 64 s more leave 11.
		Assert.Equal("1:15", clock.text);
		Engine.Run(64);
		Assert.Equal("0:11", clock.text);
		Assert.DoesNotContain("tick", Engine.sounds);
		List<GUIText> numbers = new();
		for (int second = 0; second < 10; second++)
		{
			Engine.Run(1);
			Assert.Equal($"0:{10 - second:00}", clock.text);
			// Except adds each popup only once, though it stays on screen across several checks.
			numbers.AddRange(Engine.scene.Select(g => g.guiText).Where(t => t != null).Except(numbers));
		}
		// The last ten seconds give five tick-tock pairs and nine red numbers, each shown once.
		Assert.Equal(Enumerable.Repeat(new[] { "tick", "tock" }, 5).SelectMany(s => s), Engine.sounds.Where(s => s == "tick" || s == "tock"));
		Assert.Equal(new[] { "9", "8", "7", "6", "5", "4", "3", "2", "1" }, numbers.Select(t => t.text));
		Assert.All(numbers, t => Assert.Equal((1f, 0f, 0f), (t.color.r, t.color.g, t.color.b)));
		// One frame past the end of the clock loads the score level.
		Engine.Step();
		Assert.Equal("SB_score", Engine.level);
	}

	[Fact]
	public void exitStopsSpawningAndTapsUntilTappedAgain()
	{
		round();
		string letter = play.bees()[0];
		// overlayOn is static, so the second tap turning it off also keeps it from leaking into
		// later tests.
		Assert.True(play.tap("exit"));
		Assert.False(play.tap(letter));
		Engine.Run(6);
		Assert.Equal(6, play.bees().Count);
		Assert.True(play.tap("exit"));
		Assert.True(play.tap(letter));
		Engine.Run(6);
		// Eleven, not twelve: the tapped letter no longer hangs from a bee.
		Assert.Equal(11, play.bees().Count);
	}

	[Fact]
	public void theScoreLevelRanksTheRoundAmongTheFiveSavedAndListsThoseAboveZero()
	{
		// With 30 added, the lowest saved score drops out and the five stay in ascending slots;
		// all zeros keep 30 in the fifth slot and show only it.
		foreach ((int[] saved, int[] kept, string shown) in new[] { (new[] { 0, 10, 20, 40, 50 }, new[] { 10, 20, 30, 40, 50 }, "\n50\n40\n30\n20\n10"), (new int[5], new[] { 0, 0, 0, 0, 30 }, "\n30") })
		{
			levels.register();
			// PlayerPrefs lives in a file that outlasts the run, so every slot is seeded first.
			for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("saved_score_" + i, saved[i - 1]);
			guiscript.score = 30;
			Engine.Load("title");
			play.tap("scores");
			// The load happens at the end of the tap's frame, so the score level's labels come
			// only in this next frame.
			Engine.Step();
			Assert.Equal(kept, Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("saved_score_" + i)));
			Assert.Contains(shown, Engine.labels);
		}
	}

	[Fact]
	public void aWordPopShowsItsTextInItsColourFadesAndGoes()
	{
		round();
		letterMove letter = Engine.scene.Select(g => g.GetComponent<letterMove>()).First(l => l != null);
		letter.wordPop("+10", new Color(0, 1, 0));
		Engine.Step();
		Assert.Contains("text: +10", play.screen());
		GUIText popup = Engine.scene.Select(g => g.guiText).Single(t => t?.text == "+10");
		Assert.Equal((0f, 1f, 0f, 75), (popup.color.r, popup.color.g, popup.color.b, popup.fontSize));
		Assert.NotNull(popup.font);
		Engine.Run(0.5f);
		// Half a second into the one-second fade, alpha is near one half.
		Assert.InRange(popup.color.a, 0.4f, 0.6f);
		Engine.Run(0.6f);
		Assert.DoesNotContain(popup.gameObject, Engine.scene);
	}

	[Fact]
	public void theConsoleProgramTakesTapsAndWaitsAndPrintsTheScreen()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader("tap play\nwait 2\ntap nowhere\n"));
		Console.SetOut(output);
		try
		{
			play.Main();
		}
		finally
		{
			Console.SetOut(console);
		}
		// The first piece is empty; screens[1] is the title, screens[2] follows tap play, and
		// screens[3] follows wait 2, ending with the failed tap's message.
		string[] screens = output.ToString().Split("== ");
		// The clock's Text comes before the GUI labels, and guiscript's empty word label is
		// filtered out.
		Assert.StartsWith("SB_game ==\ntext: 1:58\ntext: Score: 0\nbees: ", screens[3]);
		Assert.Matches(@"\nbees: [a-z]( [a-z]){5}\nrack: \n", screens[3]);
		Assert.Contains("nothing to tap: nowhere", screens[3]);
	}
}
