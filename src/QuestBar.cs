using UnityEngine;

/// <summary>
/// Holds the id of the quest shown on this bar.
/// </summary>
public class QuestBar : MonoBehaviour
{
    /// <summary>
    /// 该任务ID
    /// </summary>
    public int questID;
}
