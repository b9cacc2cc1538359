/*
 * Plays one looping or one-shot background track on a dedicated AudioSource, and spawns pooled
 * sound-effect objects that are sorted under children of the GameManager by id range. The bgmTime
 * flag links the methods: the PlayBGM methods set it for any nonzero id, and FixedUpdate fades and
 * stops the track while it is false. Volume setters write into GameManager fields and then ask
 * DataHub to save the settings.
 */
using System.Collections;
using UnityEngine;

public class AudioManager : ManagerBase<AudioManager>
{
    public AudioSource audioPlayer_BGM;//全局背景音乐Player
    public GameObject audioPlauer_FX_PFB;//音效预制体
    public int nowMuisc;
    bool bgmTime = false;//播放时间限制器
    /// <summary>
    /// base.Awake runs first, then a new scene object is built at runtime to hold the music
    /// AudioSource, so no scene setup is needed for background music.
    /// </summary>
    protected  override void Awake()
    {
        base.Awake();
        GameObject AudioObj = new GameObject();
        AudioObj.name = "BGMPlayer";
        audioPlayer_BGM = AudioObj.AddComponent<AudioSource>();
        AudioObj.AddComponent<AudioFXControl>();
        audioPlauer_FX_PFB = ResourcesHub.Instance.prefabs_SoundFX;
        audioPlayer_BGM.Stop();
        bgmTime = false;
    }

    private void FixedUpdate()
    {
        // While bgmTime is false, each fixed step lowers volume by 0.01 until it reaches 0 and
        // then stops playback; from 0.5 that takes 50 steps, or one second at a 0.02 s fixed step.
        if(bgmTime == false)
        {
            if(audioPlayer_BGM.isPlaying)
            {
                if (audioPlayer_BGM.volume > 0)
                {
                    audioPlayer_BGM.volume -= 0.01f;
                }
                else
                {
                    audioPlayer_BGM.Stop();
                }
            }
        }
    }

    public void Volume_BGM(float volume)//背景音乐音量
    {
        // Only background volume is applied to a live source here; the effect and UI values below
        // are just stored and saved.
        audioPlayer_BGM.volume = volume;
        ManagerBase<GameManager>.Instance.volume_BGM = volume;
        ManagerBase<DataHub>.Instance.SaveSetting();
    }

    public void Volume_EffectAudio(float volume)//音效音量
    {
        ManagerBase<GameManager>.Instance.volume_Audio = volume;
        ManagerBase<DataHub>.Instance.SaveSetting();
    }

    public void Volume_UI(float volume)
    {
        ManagerBase<GameManager>.Instance.volume_UI = volume;
        ManagerBase<DataHub>.Instance.SaveSetting();
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="bgmID">音乐Id</param>
    public void PlayBGM(int bgmID)
    {
        // Id 0 doesn't stop at once: it clears bgmTime, so FixedUpdate fades the current track
        // out.
        if(bgmID == 0)
        {
            bgmTime = false;
        }
        else
        {
            bgmTime = true;
            // nowMuisc starts at 0, so the first nonzero id always loads a clip from audioClipDic,
            // which must contain that key.
            if(bgmID != nowMuisc)
            {
                audioPlayer_BGM.clip = ResourcesHub.Instance.audioClipDic[bgmID];
                audioPlayer_BGM.volume = ManagerBase<GameManager>.Instance.volume_BGM;
                audioPlayer_BGM.loop = true;
                audioPlayer_BGM.Play(); 
                nowMuisc = bgmID;
            }
            else
            {
                // Same id: the volume is reset, undoing any partial fade, and Play restarts the
                // clip; loop is left as it was set last, so after PlayOverBGM with this id it
                // stays false.
                audioPlayer_BGM.volume = ManagerBase<GameManager>.Instance.volume_BGM;
                audioPlayer_BGM.Play();
            }
        }
        // The music source is forced to fully 2D so its loudness does not depend on listener
        // position.
        audioPlayer_BGM.GetComponent<AudioSource>().spatialBlend = 0;

    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="bgmID">音乐Id</param>
    public void PlayOverBGM(int bgmID)
    {
        if(bgmID == 0)
        {
            bgmTime = false;
        }
        else
        {
            bgmTime = true; 
            if (bgmID != nowMuisc)
            {
                audioPlayer_BGM.clip = ResourcesHub.Instance.audioClipDic[bgmID];
                audioPlayer_BGM.volume = ManagerBase<GameManager>.Instance.volume_BGM;
                // Same flow as PlayBGM except the clip plays once; when it ends, isPlaying goes
                // false and FixedUpdate no longer touches it.
                audioPlayer_BGM.loop = false;
                audioPlayer_BGM.Play(); 
                nowMuisc = bgmID;
            }
            else
            { 
                audioPlayer_BGM.volume = ManagerBase<GameManager>.Instance.volume_BGM;
                audioPlayer_BGM.Play();
            }
        }
        audioPlayer_BGM.GetComponent<AudioSource>().spatialBlend = 0;
    }
    /// <summary>
    /// 播放游戏音效
    /// </summary>
    /// <param name="audioID">音效Id</param>
    /// <returns>音效物体</returns>
    public GameObject PlayGameSound(int audioID)
    {
        GameObject go = ObjectPoolManager.Instance.InstantiateGameObject(audioPlauer_FX_PFB);
        go.GetComponent<AudioFXControl>().BeStart(audioID,true,false);
        // Full 3D blend, so the caller should move the returned object to where the sound belongs.
        go.GetComponent<AudioSource>().spatialBlend = 1;

        // The range tests are independent ifs but don't overlap, so at most one parent is set; for
        // example 9105 goes under child 2, and ids outside every range keep whatever parent the
        // pool gave.
        if ((audioID >= 9108 && audioID <= 9167) || (audioID >= 9217 && audioID <= 9224) || (audioID >= 9279 && audioID <= 9282) || (audioID >= 9297 && audioID <= 9330))//插叙
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(1));
        }
        if (audioID >= 9104 && audioID <= 9107)//爆炸
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(2));
        }
        if((audioID >= 9206 && audioID <= 9216) || (audioID >= 9287 && audioID <= 9289))//技能
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(3));
        }
        if (audioID >= 9094 && audioID <= 9103)//效果
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(4));
        }
        if (audioID >= 9083 && audioID <= 9090)//3D背景
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(5));
        }

        return go;
    }

    //ui音效
    public void PlayUIAudio(int audioID)
    {
        GameObject go = ObjectPoolManager.Instance.InstantiateGameObject(audioPlauer_FX_PFB);
        go.GetComponent<AudioFXControl>().BeStart(audioID,false,false);
        // Spatial blend 0 makes these effects play flat regardless of position. Unlike
        // PlayGameSound, ids 9287–9289 are not routed to child 3 here.
        go.GetComponent<AudioSource>().spatialBlend = 0;
        if ((audioID >= 9108 && audioID <= 9167) || (audioID >= 9217 && audioID <= 9224) || (audioID >= 9279 && audioID <= 9282) || (audioID >= 9297 && audioID <= 9330))//插叙
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(1));
        }
        if (audioID >= 9104 && audioID <= 9107)//爆炸
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(2));
        }
        if (audioID >= 9206 && audioID <= 9216)//技能
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(3));
        }
        if (audioID >= 9094 && audioID <= 9103)//效果
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(4));
        }
        if (audioID >= 9083 && audioID <= 9090)//3D背景
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(5));
        }
    }

    /// <summary>
    /// A coroutine: it only runs when passed to StartCoroutine, and the delay uses scaled game
    /// time.
    /// </summary>
    public IEnumerator PlayUI(int audioID, float duration)
    {
        yield return new WaitForSeconds(duration);

        PlayUIAudio(audioID);
    }

    public IEnumerator PlayAudio(int audioID,Vector3 pos,float duration)
    {
        yield return new WaitForSeconds(duration);
        GameObject go = ObjectPoolManager.Instance.InstantiateGameObject(audioPlauer_FX_PFB);
        go.GetComponent<AudioFXControl>().BeStart(audioID, true, false);
        // The position is set before SetParent, which by default keeps world position, so the
        // sound stays at pos after reparenting.
        go.transform.position = pos;
        go.GetComponent<AudioSource>().spatialBlend = 1;
        if ((audioID >= 9108 && audioID <= 9167) || (audioID >= 9217 && audioID <= 9224) || (audioID >= 9279 && audioID <= 9282) || (audioID >= 9297 && audioID <= 9330))//插叙
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(1));
        }
        if (audioID >= 9104 && audioID <= 9107)//爆炸
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(2));
        }
        if (audioID >= 9206 && audioID <= 9216)//技能
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(3));
        }
        if (audioID >= 9094 && audioID <= 9103)//效果
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(4));
        }
        if (audioID >= 9083 && audioID <= 9090)//3D背景
        {
            go.transform.SetParent(GameManager.Instance.transform.GetChild(5));
        }
    }
}
