/*
 * Plays all game audio through one instance reached via the static Static field. It uses the
 * AudioSource components on its own GameObject by index: source 0 carries background music and the
 * level complete, level fail and character select sounds, source 1 carries every other effect as a
 * one-shot. Each method except Stopsound first reads SoundBool or MusicBool from PlayerPrefs and
 * does nothing unless it equals 1, so the settings screen controls output without calling this
 * class.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{

    public AudioClip clickSound;
    public AudioClip CarCatchFireSound;
    public AudioClip CarExplosionSound;
    public AudioClip CarHitSound;
    public AudioClip DestEnabledSoun;
    public AudioClip HealthCollectedSoundd;
    public AudioClip keyAppearSound;
    public AudioClip KeyollectedSound;
    public AudioClip KickSound;
    public AudioClip PunchSound;
    public AudioClip JumpSound;
    public AudioClip JumpSound1;
    public AudioClip BgSound;
    public AudioClip RunSound;
    public AudioClip Star1;
    public AudioClip Star2;
    public AudioClip Star3;
    public AudioClip FinalLC;
    public AudioClip MenuHitSound;
    public AudioClip EnemyHurt;
    public AudioClip EnemyDie;
    public AudioClip MalePlayerHitSound;
    public AudioClip FeMalePlayerHitSound;
    public AudioClip RoboPlayerHitSound;
    public AudioClip CharSelCamMove;
    public AudioClip WeaponSwing;
    public AudioClip ActionSound;
    /// <summary>
    /// Overwritten by each Awake with no check for an existing instance. The shown callers use it
    /// without a null test, so a SoundController's Awake must have run before they call it.
    /// </summary>
    public static SoundController Static;
    /// <summary>
    /// Filled in the component order of this GameObject; at least two AudioSources are required, or
    /// index 1 throws IndexOutOfRangeException.
    /// </summary>
    public AudioSource[] audioSources;
    public GameObject BgSoundsObj;
    public bool IsAsstLevel;
    public AudioClip BossPopUp1;
    public AudioClip FirstAssistantPopup1;
    public AudioClip BigMAnMsg1;
    public AudioClip FirstAssistantPopup2;
    public AudioClip BossPopUp2;
    public AudioClip SecondAssistantPopup1;
    public AudioClip BigMAnMsg2;
    public AudioClip ThirdAssistantPopup1;
    public AudioClip BigMAnMsg3;
    public AudioClip FourthAssistantPopup1;
    public AudioClip BigMAnMsg4;
    public AudioClip BossPopUp3;
    public AudioClip Kidnap1;
    public AudioClip kidnap2;
    public AudioClip[] NewPunchSounds;
    public AudioClip[] NewKickSounds;
    public AudioClip fallDown;
    public AudioClip LetsPlaySound;
    public AudioClip CharApeearSound;
    public AudioClip CharDissaperSound;
    public AudioClip LevelSelButtonSound;
    public AudioClip LCSound;
    public AudioClip LFSound;
    public AudioClip CSSound;

    /// <summary>
    /// Awake runs before any Start, so Static and audioSources are ready when other scripts call in
    /// from their Start methods.
    /// </summary>
    void Awake()
    {
        Static = this;
        audioSources = GetComponents<AudioSource>();
        // The Unity object test on BgSound skips playback when no clip is assigned. A missing
        // MusicBool key reads as 0, so music stays off until the key is set to 1.
        if (PlayerPrefs.GetInt("MusicBool") == 1 && BgSound)
        {
            audioSources[0].clip = BgSound;
            audioSources[0].Play();
        }
    }
    /// <summary>
    /// Only clears the clip of source 0; PlayBg is needed to put the music back.
    /// </summary>
    public void Stopsound()
    {
        audioSources[0].clip = null;
    }

    /// <summary>
    /// Same check as Awake, for restarting music after Stopsound or a settings change; calling it
    /// while music is playing restarts the clip from the beginning.
    /// </summary>
    public void PlayBg()
    {
        if (PlayerPrefs.GetInt("MusicBool") == 1 && BgSound)
        {
            audioSources[0].clip = BgSound;
            audioSources[0].Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// PlayOneShot lets clicks overlap whatever effect is already sounding on source 1 instead of
    /// cutting it off.
    /// </summary>
    public void PlayClickSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(clickSound);
        }
    }
    /// <summary>
    /// Most methods below repeat PlayClickSound's pattern with a different clip field; the kick,
    /// punch and jump methods also choose among clips.
    /// </summary>
    public void PlayCarCatchFireSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(CarCatchFireSound);
        }
    }
    public void PlayCarExplosionSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(CarExplosionSound);
        }
    }
    public void PlayCarHitSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(CarHitSound);
        }
    }
    public void PlayDestEnabledSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(DestEnabledSoun);
        }
    }
    public void PlayHealthCollectedSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(HealthCollectedSoundd);
        }
    }
    public void PlaykeyAppearSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(keyAppearSound);
        }
    }
    public void PlayKeyollectedSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(KeyollectedSound);
        }
    }
    public void PlayKickSound()
    {
        // Random.Range with ints excludes its upper bound, so this picks 0 to 6 and NewKickSounds
        // needs at least 7 entries. The index is drawn even when sound is off.
        int KSounds = Random.Range(0, 7);
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(NewKickSounds[KSounds]);
        }
    }
    public void PlayPunchSound()
    {
        // Picks 0 to 9, so NewPunchSounds needs at least 10 entries.
        int PSounds = Random.Range(0, 10);
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(NewPunchSounds[PSounds]);
        }
    }
    public void PlayJumpSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            // SelectedChar values 3 and 9 both use JumpSound1; every other value, including a
            // missing key read as 0, uses JumpSound.
            if (PlayerPrefs.GetInt("SelectedChar") == 3)
            {
                audioSources[1].PlayOneShot(JumpSound1);
            }
            else if (PlayerPrefs.GetInt("SelectedChar") == 9)
            {
                audioSources[1].PlayOneShot(JumpSound1);
            }
            else
            {
                audioSources[1].PlayOneShot(JumpSound);
            }
        }
    }
    public void PlayRunSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(RunSound);
        }
    }
    public void PlayStar1()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(Star1);
        }
    }
    public void PlayStar2()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(Star2);
        }
    }
    public void PlayStar3()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(Star3);
        }
    }
    public void PlayFinalLc()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(FinalLC);
        }
    }
    public void PlaymenuHitSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(MenuHitSound);
        }
    }
    public void PlayEnemyHurtSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(EnemyHurt);
        }
    }
    public void PlayEnemyDieSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(EnemyDie);
        }
    }
    /// <summary>
    /// The caller chooses the hit sound: the male, female and robo variants are separate methods on
    /// the same source.
    /// </summary>
    public void MalePlayerHitSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(MalePlayerHitSound);
        }
    }
    public void FeMalePlayerHitSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(FeMalePlayerHitSound);
        }
    }
    public void RoboPlayerHitSund()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(RoboPlayerHitSound);
        }
    }
    public void CharSelCam()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(CharSelCamMove);
        }
    }
    public void WeaponSwig()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(WeaponSwing);
        }
    }
    public void PlayActionSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(ActionSound);
        }
    }
    /// <summary>
    /// The pop-up voice methods from here to Kidnap2Sound play on source 1, so they follow
    /// SoundBool, not MusicBool.
    /// </summary>
    public void BossPopUp1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BossPopUp1);
        }
    }
    public void BossPopUp2Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BossPopUp2);
        }
    }
    public void BossPopUp3Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BossPopUp3);
        }
    }
    public void BigMAnMsg1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BigMAnMsg1);
        }
    }
    public void BigMAnMsg2Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BigMAnMsg2);
        }
    }
    public void BigMAnMsg3Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BigMAnMsg3);
        }
    }
    public void BigMAnMsg4Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(BigMAnMsg4);
        }
    }
    public void FirstAsstMsg1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(FirstAssistantPopup1);
        }
    }
    public void FirstAsstMsg2Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(FirstAssistantPopup2);
        }
    }
    public void SecondAsstMsg1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(SecondAssistantPopup1);
        }
    }
    public void ThirdAsstMsg1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(ThirdAssistantPopup1);
        }
    }
    public void FourthAsstMsg1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(FourthAssistantPopup1);
        }
    }
    public void Kidnap1Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(Kidnap1);
        }
    }
    public void Kidnap2Sound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(kidnap2);
        }
    }
    public void FAllDownSound()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(fallDown);
        }
    }
    public void LetsPlaySnd()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(LetsPlaySound);
        }
    }
    public void CharAppear()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            Debug.Log("aaaaaaa");
            audioSources[1].PlayOneShot(CharApeearSound);
        }
    }
    public void CharDisppear()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(CharDissaperSound);
        }
    }
    public void LevelSelBtn()
    {
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            audioSources[1].PlayOneShot(LevelSelButtonSound);
        }
    }
    /// <summary>
    /// Unlike the effects, these last three play on source 0 and follow MusicBool, so switching
    /// music off silences them while effects keep playing. As one-shots they mix over the
    /// background clip instead of replacing it.
    /// </summary>
    public void LevelComplete()
    {
        if (PlayerPrefs.GetInt("MusicBool") == 1)
        {
            audioSources[0].PlayOneShot(LCSound);
        }
    }
    public void LevelFail()
    {
        if (PlayerPrefs.GetInt("MusicBool") == 1)
        {
            audioSources[0].PlayOneShot(LFSound);
        }
    }
    public void CharSel()
    {
        if (PlayerPrefs.GetInt("MusicBool") == 1)
        {
            audioSources[0].PlayOneShot(CSSound);
        }
    }

}
