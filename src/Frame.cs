using UnityEngine;

/// <summary>
/// Frame rate counter. It counts the frames that pass and every half second turns them into
/// frames per second. GetFPS reads 0 until the first half second has been measured.
/// </summary>
public class Frame : ManagerBase<Frame>
{
    private const float interval = 0.5f;
    private int frames;
    private float timeCount;
    private float fps;

    private void Update()
    {
        frames++;
        timeCount += Time.deltaTime;
        // Time.deltaTime is scaled, so the reading follows Time.timeScale, and while it is 0 the
        // last reading is kept.
        if (timeCount >= interval)
        {
            fps = frames / timeCount;
            frames = 0;
            timeCount = 0f;
        }
    }

    public float GetFPS()
    {
        return fps;
    }
}
