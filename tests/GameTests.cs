/*
 * Runs the game end to end from text commands and checks what it prints and the objects it leaves
 * behind. Each play call restarts Program on this test's data folder, captures everything written
 * to the console, and passes each command line to Program.run in order. label then reads values
 * from that output. Saved data written by one play stays in the folder for the next play in the
 * same test. Several tests use this: a level won in one play is unlocked in the next, and a
 * finished run shows in the totals of the next start. Afterwards a test can also inspect the scene
 * through Program.find and the manager singletons.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a fresh scene of the example through its commands.
public class GameTests {

    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own empty folder,
    /// which every play in that test shares.
    /// </summary>
    private string data = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// The console is redirected before Program.start, so startup output is captured too. Each call
    /// uses a fresh writer, so the returned text covers this play only. The extra args follow the
    /// data folder, as in the platform and device tests.
    /// </summary>
    private string play(string commands, params string[] args) {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.start(new[] { "--data", data }.Concat(args).ToArray());
        foreach (string line in commands.Split('\n')) {
            Program.run(line);
        }
        return output.ToString();
    }

    // The label's last shown text.
    private static string label(string output, string name) {
        // Takes the last line that starts with the name and ": ", so "lblChaseStage: 1/16" gives
        // "1/16". Last throws when the label never appears, so tests use DoesNotContain on the
        // output to check that a label is absent.
        return output.Split('\n').Last(line => line.StartsWith(name + ": ")).Substring(name.Length + 2).Trim();
    }

    /// <summary>
    /// Writes the XML to the folder before the next play starts, so that play begins from these
    /// values.
    /// </summary>
    private void save(GameData gameData) {
        using (FileStream stream = File.Create(Path.Combine(data, "GameData.xml"))) {
            new XmlSerializer(typeof(GameData)).Serialize(stream, gameData);
        }
    }

    /// <summary>
    /// Static, so it reads whichever scene the last play left.
    /// </summary>
    private static Transform car {
        get { return Managers.Instance.carControlInput.transform; }
    }

    [Fact]
    public void LaunchShowsStartingDataAndRejectsWhatIsNotThere() {
        string output = play("show\nclick NOPE\njump");
        Assert.Equal("0", label(output, "lblTotalMoney"));
        Assert.Equal("100", label(output, "lblPlayerCrashAllowanceCost"));
        Assert.Equal("1/16", label(output, "lblChaseStage"));
        Assert.Contains("not on screen: NOPE", output);
        Assert.Contains("unknown command: jump", output);
    }

    [Fact]
    public void FinishedRunIsSavedAndShownOnNextStart() {
        string run = play("click START_FREE\npress GAS\nwait 20\nclick PAUSE\nclick HOME\nshow");
        Assert.NotEqual("0", label(run, "lblTotalMoney"));
        string next = play("show");
        Assert.Equal(label(run, "lblTotalMoney"), label(next, "lblTotalMoney"));
        Assert.Equal(label(run, "lblBestSpeed"), label(next, "lblBestSpeed"));
    }

    [Fact]
    public void GameTimeShowsHoursMinutesAndSeconds() {
        // 3725 s is 3600 + 120 + 5, which gives 1 hour, 2 minutes and 5 seconds.
        Assert.Equal("01:02:05", TimeManager.getGameTime(3725));
    }

    [Fact]
    public void FreeRunTurnsLevelsOffAndCountsElapsedTime() {
        string output = play("click START_LEVEL\nclick Level1\nclick PAUSE\nclick HOME\nclick START_FREE\nwait 2\nshow");
        Assert.Equal("00:00:02", label(output, "lblTime"));
        // A free run after a level leaves neither the level object nor its item counter in the
        // scene.
        Assert.Null(Program.find("Level 1"));
        Assert.Null(Program.find("lblCollectedItems"));
    }

    [Fact]
    public void LevelListLocksLevelsNotYetReached() {
        play("click START_LEVEL");
        // The reachable level is drawn at full alpha and the locked one at half.
        Assert.Equal(1.0f, Program.find("Level1").GetComponent<UISprite>().alpha);
        Assert.Equal(0.5f, Program.find("Level2").GetComponent<UISprite>().alpha);
        // Clicking a locked level starts no play, so no time label is ever printed.
        string output = play("click START_LEVEL\nclick Level2\nshow");
        Assert.DoesNotContain("lblTime", output);
        // A level counts down from one minute: the first show prints 00:01:00, and after wait 5
        // the last show prints 00:00:55.
        output = play("click START_LEVEL\nclick Level1\nshow\nwait 5\nshow");
        Assert.Equal("0/3", label(output, "lblCollectedItems"));
        Assert.Contains("lblTime: 00:01:00", output);
        Assert.Equal("00:00:55", label(output, "lblTime"));
    }

    [Fact]
    public void LevelCountdownEndIsGameOver() {
        // Waiting 61 s runs past the 60 s countdown.
        play("click START_LEVEL\nclick Level1\nwait 61");
        Assert.NotNull(Program.find("UI_GameOver"));
    }

    [Fact]
    public void CrashingEveryBoxOfALevelWinsAndUnlocksTheNext() {
        // Hitting the same box twice counts it once.
        string output = play("click START_LEVEL\nclick Level1\npress GAS\nwait 2\nhit Box 1.1\nhit Box 1.1\nshow");
        Assert.Equal("1/3", label(output, "lblCollectedItems"));
        output = play("click START_LEVEL\nclick Level1\npress GAS\nwait 2\nhit Box 1.1\nhit Box 1.2\nhit Box 1.3\nshow");
        Assert.NotNull(Program.find("UI_GameWin"));
        // The label shows the stored best speed with no decimals; it is above zero because gas was
        // held for 2 s.
        Assert.Equal((GameDataManager.Instance.gameData.currentBestSpeed).ToString("0") + " kph", label(output, "lblCurrentBestSpeed"));
        Assert.NotEqual("0 kph", label(output, "lblCurrentBestSpeed"));
        // Level 2 starts now, because the win above was saved in this test's folder.
        output = play("click START_LEVEL\nclick Level2\nshow");
        Assert.Equal("0/3", label(output, "lblCollectedItems"));
        // No gas is pressed here, so boxes hit at a standstill still count toward the win.
        output = play("click START_LEVEL\nclick Level1\nhit Box 1.1\nhit Box 1.2\nhit Box 1.3\nclick NEXT\nshow");
        Assert.NotNull(Program.find("Level 2"));
        Assert.Null(Program.find("Level 1"));
        Assert.Equal("0/3", label(output, "lblCollectedItems"));
    }

    [Fact]
    public void ReplayStartsTheSameLevelOrAFreeRunAgain() {
        // After REPLAY the counter is back to 0/3 and the clock to one minute, so the same box
        // counts again, and the last show reads 1/3.
        string output = play("click START_LEVEL\nclick Level1\nhit Box 1.1\nwait 5\nclick PAUSE\nclick REPLAY\nshow\nhit Box 1.1\nshow");
        Assert.True(Program.find("Box 1.2").transform.rotation.eulerAngles.y < 10.0f);
        Assert.Contains("lblCollectedItems: 0/3", output);
        Assert.Contains("lblTime: 00:01:00", output);
        Assert.Equal("1/3", label(output, "lblCollectedItems"));
        // Replaying a free run resets speed and elapsed time to zero.
        output = play("click START_FREE\npress GAS\nwait 3\nclick PAUSE\nclick REPLAY\nshow");
        Assert.Equal("0", label(output, "lblSpeed"));
        Assert.Equal("00:00:00", label(output, "lblTime"));
    }

    [Fact]
    public void PauseFreezesTheRunUntilResumed() {
        // Relies on two identical plays putting the car at the same spot, so the 3 s waited while
        // paused must leave z unchanged.
        play("click START_FREE\npress GAS\nwait 2\nclick PAUSE");
        Vector3 position = car.position;
        string output = play("click START_FREE\npress GAS\nwait 2\nclick PAUSE\nwait 3\nshow");
        Assert.Equal(position.z, car.position.z);
        Assert.Equal("0", label(output, "lblTotalMoney"));
        // 2 s before the pause plus 1 s after resuming gives 00:00:03; the paused time is not
        // counted.
        output = play("click START_FREE\npress GAS\nwait 2\nclick PAUSE\nwait 3\nclick RESUME\nwait 1\nshow");
        Assert.Equal("00:00:03", label(output, "lblTime"));
        Assert.True(car.position.z > position.z);
    }

    [Fact]
    public void RunIsAddedToTheTotalsOnceAfterAGameOver() {
        // A traffic hit with no allowance ends the run. With one run added, the total distance
        // equals the best distance. Money is the distance times 100 and score times 1000, both
        // truncated: 2.5 gives 250 and 2500.
        string output = play("click START_FREE\npress GAS\nwait 10\nhit Traffic 1\nclick REPLAY\nclick PAUSE\nclick HOME\nshow");
        GameData gameData = GameDataManager.Instance.gameData;
        Assert.Equal(gameData.bestDistance, gameData.totalDistance);
        Assert.Equal(((int)(gameData.bestDistance * 100)).ToString(), label(output, "lblTotalMoney"));
        Assert.Equal(((int)(gameData.bestDistance * 1000)).ToString(), label(output, "lblTotalScore"));
    }

    [Fact]
    public void CrashAllowanceIsBoughtWithEnoughMoneyOnly() {
        save(new GameData { totalMoney = 100 });
        // 100 money buys one allowance at cost 100, and the second click fails with the message.
        string output = play("click BtnBuyCrashAllowance\nclick BtnBuyCrashAllowance\nshow");
        Assert.Contains("Not enough money!", output);
        // After the purchase the cost rises from 100 to 200.
        output = play("show");
        Assert.Equal("0", label(output, "lblTotalMoney"));
        Assert.Equal("1", label(output, "lblPlayerCrashAllowance"));
        Assert.Equal("200", label(output, "lblPlayerCrashAllowanceCost"));
    }

    [Fact]
    public void FreeRoadCrashUsesAnAllowanceThenEndsTheGame() {
        save(new GameData { playerCrashAllowance = 1 });
        // Two hits on the same car spend the one allowance and leave play going.
        play("click START_FREE\nhit Traffic 1\nhit Traffic 1");
        Assert.Equal(0, GameDataManager.Instance.gameData.playerCrashAllowance);
        Assert.NotNull(Program.find("UI_GamePlay"));
        // Hitting two different cars reaches the game-over screen, with a best speed above zero
        // from the gas.
        string output = play("click START_FREE\npress GAS\nwait 2\nhit Traffic 1\nhit Traffic 2\nshow");
        Assert.NotNull(Program.find("UI_GameOver"));
        Assert.NotEqual("0 kph", label(output, "lblCurrentBestSpeed"));
    }

    [Fact]
    public void GasBrakeAndReverseDriveTheCarAndTheCamera() {
        string output = play("click START_FREE\npress GAS\nwait 6\nshow");
        Assert.NotEqual("0.0", label(output, "lblDistance"));
        // Driving moves the camera forward and off its resting height.
        Assert.True(Managers.Instance.camera.transform.position.z > -10);
        Assert.NotEqual(5.0f, Managers.Instance.camera.transform.position.y);
        int speed = int.Parse(label(output, "lblSpeed"));
        output = play("click START_FREE\npress GAS\nwait 6\nrelease GAS\nwait 1\nshow");
        Assert.True(int.Parse(label(output, "lblSpeed")) < speed);
        output = play("click START_FREE\npress GAS\nwait 6\nrelease GAS\npress BREAK\nwait 3\nshow");
        Assert.Equal("0", label(output, "lblSpeed"));
        // Once braked to a stop, the camera is back at height 5.
        Assert.Equal(5.0f, Managers.Instance.camera.transform.position.y);
        // Reverse alone moves the car to negative z.
        play("click START_FREE\npress REVERSE\nwait 2");
        Assert.True(car.position.z < 0);
    }

    [Fact]
    public void LeftAndRightTurnTheCarTheTwoWays() {
        // Gas is held so the car moves while turning; left gives negative x and right positive x.
        play("click START_FREE\npress GAS\npress LEFT\nwait 1");
        Assert.True(car.position.x < 0);
        play("click START_FREE\npress GAS\npress RIGHT\nwait 1");
        Assert.True(car.position.x > 0);
    }

    [Fact]
    public void EveryThirdPauseShowsAnInterstitial() {
        // Two pauses show no ad; the third one does.
        string output = play("click START\nclick PAUSE\nclick RESUME\nclick PAUSE\nclick RESUME");
        Assert.DoesNotContain("showInterstitial", output);
        output = play("click START\nclick PAUSE\nclick RESUME\nclick PAUSE\nclick RESUME\nclick PAUSE");
        Assert.Contains("AdCompany: showInterstitial True", output);
    }

    [Fact]
    public void LinksOpenTheirAddresses() {
        string output = play("click RATE\nclick WEB_SITE\nclick FACEBOOK_PAGE\nclick GOOGLE_PLUS_PAGE\nclick TWITTER\nclick BtnTryNewGame");
        Assert.Contains("OpenURL: " + App.APP_STORE_URL, output);
        Assert.Contains("OpenURL: " + BtnSocial.URL_WEBSITE, output);
        Assert.Contains("OpenURL: " + BtnSocial.URL_FACEBOOK, output);
        Assert.Contains("OpenURL: " + BtnSocial.URL_GOOGLE_PLUS, output);
        Assert.Contains("OpenURL: " + BtnSocial.URL_TWITTER, output);
        // The try-new-game button is absent by default and appears only with the platform
        // argument.
        Assert.Contains("not on screen: BtnTryNewGame", output);
        output = play("click BtnTryNewGame", "--platform", "Android");
        Assert.Contains("OpenURL: " + BtnTryNewGame.TRY_GAME_URL, output);
    }

    [Fact]
    public void PlayScreenIsScaledDownOnIpad() {
        play("click START", "--device", "iPad2Gen");
        // The play screen's scale is checked on x only: 0.65 with this device argument, and 1
        // without it.
        Assert.Equal(0.65f, Program.find("UI_GamePlay").transform.localScale.x);
        play("click START");
        Assert.Equal(1.0f, Program.find("UI_GamePlay").transform.localScale.x);
    }
}
