/*
 * Plays one pooled sound chosen by id and returns its object to the pool when its lifetime runs
 * out. BeStart sets the clip, volume, loop flag and 3D range, and converts the clip length into a
 * lifetime counted in FixedUpdate steps. It also recycles the oldest sound in a crowded group of
 * similar sounds. FixedUpdate counts that lifetime down and recycles at zero. Weather ambience ids
 * end early or fade out when the matching weather timer drops low. Because tim starts at zero, a
 * FixedUpdate that runs before BeStart recycles the object at once.
 */
using UnityEngine;
public class AudioFXControl : MonoBehaviour
{
    private AudioSource audioPlayer_Audio;
    /// <summary>
    /// Counted in FixedUpdate steps, 50 per second of clip, as set by BeStart.
    /// </summary>
    private int tim;//存活时间
    private bool isAudioFX;
    private int id;

    private void Awake()
    {
        audioPlayer_Audio = transform.GetComponent<AudioSource>();
    }

    private void FixedUpdate()
    {
        if (tim > 0)
        {
            tim--;
        }
        else
        {
            TimeOver();
        }

        #region 检查特殊天气音效停止时间判定
        // These ids stop on the next step once CheckLoot returns 0 or less, with no fade.
        if (id == 9051 || id == 9052 || id == 9053)
        {
            if (ManagerBase<GameManager>.Instance.CheckLoot() <= 0)
            {
                tim = 0;
            }
        }
        // Fades by 0.02 per step only while both timers are at 5 or less, so from volume 1 it goes
        // silent after 50 steps and then ends.
        if (id == 9244 && ManagerBase<TerrainManager>.Instance.CheckRainTime() <= 5 && ManagerBase<TerrainManager>.Instance.CheckRadiRainTime() <= 5)
        {
            audioPlayer_Audio.volume -= 0.02f;
            if (audioPlayer_Audio.volume <= 0)
            {
                tim = 0;
            }
        }
        if (id == 9294 && ManagerBase<TerrainManager>.Instance.CheckSnowTime() <= 5)
        {
            audioPlayer_Audio.volume -= 0.02f;
            if (audioPlayer_Audio.volume <= 0)
            {
                tim = 0;
            }
        }
        if (id == 9295 && ManagerBase<TerrainManager>.Instance.CheckDustTime() <= 5 && ManagerBase<TerrainManager>.Instance.CheckPoisonTime() <= 5)
        {
            audioPlayer_Audio.volume -= 0.02f;
            if (audioPlayer_Audio.volume <= 0)
            {
                tim = 0;
            }
        }
        #endregion

        //音效隐去判定
        if (id == 9092 && tim <= 500 && audioPlayer_Audio.volume > 0)
        {
            // Fades only during the last 500 steps; from volume 1 it reaches 0 after 50 of them
            // and stays silent until tim runs out.
            audioPlayer_Audio.volume -= 0.02f;
        }
        if (id == 9091 && tim <= 200 && audioPlayer_Audio.volume > 0)
        {
            // Slower fade over the last 200 steps; from volume 1 it reaches 0 after 100 steps.
            audioPlayer_Audio.volume -= 0.01f;
        }
    }

    public void BeStart(int adID, bool isAFX, bool isLoop)
    {
        id = adID;//记录播放ID
        // Lifetime is clip length in seconds times 50, converted with FloatToInt_ByUp. For
        // example, a 1.2 s clip gives 60 steps.
        tim = ToolManager.FloatToInt_ByUp(ManagerBase<ResourcesHub>.Instance.audioClipDic[adID].length * 50);
        if (id == 9042 || id == 9033)
        {
            // Shortened to 60% of the clip, so 60 steps become 36.
            tim = ToolManager.FloatToInt_ByUp(tim * 0.6f);
        }

        #region 过密特效播放隐去判定
        if (id >= 9206 && id <= 9211)
        {
            tim = ToolManager.FloatToInt_ByUp(tim * 0.7f);
        }

        if (id >= 9212 && id <= 9216)
        {
            // Kept to 10% of the clip, so a 60-step clip lasts about 6 steps.
            tim = ToolManager.FloatToInt_ByUp(tim * 0.1f);
        }

        if (id == 9247)
        {
            // The fixed lifetimes below ignore clip length entirely.
            tim = 42;
        }

        if (id == 9251)
        {
            tim = 85;
        }

        if (id == 9271)
        {
            tim = 100;
        }

        // Each group of ids has its own container among GameManager's children 1 to 5. When a
        // container already holds more than its limit (10 here, 6 below), its first child is
        // recycled before this sound plays.
        if ((id >= 9108 && id <= 9167) || (id >= 9217 && id <= 9224) || (id >= 9279 && id <= 9282) || (id >= 9297 && id <= 9330))
        {
            if (ManagerBase<GameManager>.Instance.transform.GetChild(1).childCount > 10)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.transform.GetChild(1).GetChild(0).gameObject);
            }
        }

        if (id >= 9104 && id <= 9107)
        {
            if (ManagerBase<GameManager>.Instance.transform.GetChild(2).childCount > 6)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.transform.GetChild(2).GetChild(0).gameObject);
            }
        }

        if ((id >= 9206 && id <= 9216) || (id >= 9287 && id <= 9289))
        {
            if (ManagerBase<GameManager>.Instance.transform.GetChild(3).childCount > 6)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.transform.GetChild(3).GetChild(0).gameObject);
            }
        }

        if (id >= 9094 && id <= 9103)
        {
            if (ManagerBase<GameManager>.Instance.transform.GetChild(4).childCount > 6)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.transform.GetChild(4).GetChild(0).gameObject);
            }
        }

        if (id >= 9083 && id <= 9090)
        {
            if (ManagerBase<GameManager>.Instance.transform.GetChild(5).childCount > 6)
            {
                ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(ManagerBase<GameManager>.Instance.transform.GetChild(5).GetChild(0).gameObject);
            }
        }
        #endregion

        isAudioFX = isAFX;
        audioPlayer_Audio.clip = ManagerBase<ResourcesHub>.Instance.audioClipDic[adID];
        audioPlayer_Audio.loop = isLoop;
        // isAFX picks the game-sound volume setting, and false picks the UI volume setting.
        if (isAudioFX)
        {
            audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_Audio;
            if (adID == 9261)
            {
                audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_Audio * 0.4f;
            }
            if(adID == 9331)
            {
                audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_Audio * 2;
            }
        }
        else
        {
            audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_UI;
        }

        // Default rolloff range is 4 to 300; the two groups below get much shorter ranges so they
        // fade out close to their source.
        audioPlayer_Audio.GetComponent<AudioSource>().minDistance = 4;
        audioPlayer_Audio.GetComponent<AudioSource>().maxDistance = 300;
        if (id >= 9094 && id <= 9103)
        {
            audioPlayer_Audio.GetComponent<AudioSource>().minDistance = 0.5f;
            audioPlayer_Audio.GetComponent<AudioSource>().maxDistance = 10;
        }
        if (id >= 9206 && id <= 9216)
        {
            audioPlayer_Audio.GetComponent<AudioSource>().minDistance = 2;
            audioPlayer_Audio.GetComponent<AudioSource>().maxDistance = 7;
        }
        if (id == 9091)
        {
            // Starting this sound also sets GameManager's ermingTime to 25.
            ManagerBase<GameManager>.Instance.ermingTime = 25;
        }
        // These id overrides run after the isAFX branch, so they win over it. For example, 9244
        // always uses the game volume even if started as a UI sound.
        if(id == 9227)
        {
            audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_UI * 0.3f;
        }
        if (id == 9015 || id == 9016)
        {
            audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_UI * 0.6f;
        }
        if(id == 9244)
        {
            audioPlayer_Audio.volume = ManagerBase<GameManager>.Instance.volume_Audio;
        }
        
        audioPlayer_Audio.Play();
    }

    /// <summary>
    /// Recycling is the only way a sound ends, so a looped clip also stops when tim reaches 0.
    /// </summary>
    private void TimeOver()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
