/*
 * The game's sound cues. Each cue plays one AudioController id; the audio categories and their
 * volumes are kept by AudioController (see SoundManager). A buddy's cues are its group's own.
 */
using UnityEngine;

/// <summary>
/// Each public method below turns one game event into a single AudioController id. No state is kept
/// apart from the singleton reference.
/// </summary>
public class AudioSFX : MonoBehaviour {
    static AudioSFX _instance;

    /// <summary>
    /// Lazy singleton: reuses a scene object named "AudioSFX" if one exists, or else creates one
    /// that survives scene loads; an object that was found is not marked DontDestroyOnLoad here.
    /// The component is added only when it is missing, so repeated access never stacks duplicates.
    /// </summary>
    public static AudioSFX instance {
        get {
            if (_instance == null) {
                GameObject go = GameObject.Find("AudioSFX");
                if (go == null) {
                    go = new GameObject("AudioSFX");
                    DontDestroyOnLoad(go);
                }
                if (go.GetComponent<AudioSFX>() == null)
                    go.AddComponent<AudioSFX>();
                // Reading the component again covers both cases, the one just added and the one
                // already present.
                _instance = go.GetComponent<AudioSFX>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Every cue id gets the "lordaria_" prefix here. Callers pass only the suffix, so the
    /// AudioController ids must carry that prefix.
    /// </summary>
    void Play(string _id) {
        AudioController.Play("lordaria_" + _id);
    }

    /// <summary>
    /// Buddy cues are keyed by powerup id; for example, cue "win" with id 3 becomes
    /// "lordaria_buddy3_win".
    /// </summary>
    void Buddie(string _cue, int _powerupID) {
        Play("buddy" + _powerupID + "_" + _cue);
    }

    //Musica da fase, ou do resultado no fim dela
    public void PlayMusicBgm(WorldLevels _world, bool _result) {
        // The Music category is unpaused before playing, so the new track is heard even if the
        // category was paused earlier.
        AudioController.UnpauseCategory("Music", 0);
        // Gameplay music takes only the last character of the world's enum name: a value whose
        // name ends in 2 gives "lordaria_gameplay_2". When _result is true, the world is ignored
        // and "lordaria_result_1" plays.
        Play(_result ? "result_1" : "gameplay_" + _world.ToString().Substring(_world.ToString().Length - 1));
    }

    public void Click1() { Play("click_1"); }
    public void Click2() { Play("click_2"); }
    public void Click3() { Play("click_3"); }
    public void PlayFish() { Play("fish"); }
    public void PlayOpenLevels() { Play("openlevels"); }
    public void SelectLevel() { Play("selectlevel"); }
    public void PlayStart() { Play("start"); }
    public void PlayBuy() { Play("buy"); }
    public void Collect() { Play("collect"); }
    public void PlaySoundCave() { Play("cave"); }
    public void BuddyLevelUP() { Play("buddylevelup"); }
    public void ScorePoints() { Play("scorepoints"); }
    public void Coins() { Play("coins"); }
    public void Win() { Play("win"); }
    public void Lose() { Play("lose"); }

    public void PlayTowerEnter() { Play("towerenter"); }
    public void RotateTower() { Play("rotatetower"); }
    public void BreakeLine() { Play("breakline"); }
    public void SelectPiece() { Play("selectpiece"); }
    public void RotatePiece() { Play("rotatepiece"); }
    public void WrongPiece() { Play("wrongpiece"); }
    public void PlayBossLaugh() { Play("bosslaugh"); }

    public void Lordaria() { Play("lordaria"); }
    public void SuperLordaria() { Play("superlordaria"); }
    public void MegaLordaria() { Play("megalordaria"); }
    public void UltraLordaria() { Play("ultralordaria"); }
    public void UltraLordariaRepeat() { Play("ultralordariarepeat"); }
    public void ComboMiss() { Play("combomiss"); }

    public void BuddieSelect(int _powerupID, int _level) { Buddie("select", _powerupID); }
    public void BuddieFound(int _powerupID, int _level) { Buddie("found", _powerupID); }
    public void BuddieMiss(int _powerupID, int _level) { Buddie("miss", _powerupID); }
    public void BuddieWin(int _powerupID, int _level) { Buddie("win", _powerupID); }
    public void BuddieLose(int _powerupID, int _level) { Buddie("lose", _powerupID); }
    public void BuddieLordaria(int _powerupID, int _level) { Buddie("lordaria", _powerupID); }
    public void BuddieSuperLordaria(int _powerupID, int _level) { Buddie("superlordaria", _powerupID); }
    public void BuddieMegaLordaria(int _powerupID, int _level) { Buddie("megalordaria", _powerupID); }
    public void BuddieUltraLordaria(int _powerupID, int _level) { Buddie("ultralordaria", _powerupID); }
    public void BuddieUltraLordariaStreak(int _powerupID, int _level) { Buddie("ultralordariastreak", _powerupID); }
}
