/*
 * Turns an integer level into display text looked up through TextManager's system texts by a fixed
 * negative id.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public partial class DataHub : ManagerBase<DataHub>
{
    public string GetFileHardString(int hdLevel)
    {
        switch (hdLevel)
        {
            // Levels 1 to 5 map in order to ids -100 to -104, so level 3 gives -102.
            case 1:
                return TextManager.Instance.GetTextBySystem(-100);
            case 2:
                return TextManager.Instance.GetTextBySystem(-101);
            case 3:
                return TextManager.Instance.GetTextBySystem(-102);
            case 4:
                return TextManager.Instance.GetTextBySystem(-103);
            case 5:
                return TextManager.Instance.GetTextBySystem(-104);
            // Levels 0 and 7 fall outside that run: 0 uses -106 and 7 uses -105.
            case 0:
                return TextManager.Instance.GetTextBySystem(-106);
            case 7:
                return TextManager.Instance.GetTextBySystem(-105);
            // Any other level, such as 6 or a negative, gets the same text as level 1.
            default:
                return TextManager.Instance.GetTextBySystem(-100);
        }
    }
}
