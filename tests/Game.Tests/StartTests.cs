/*
 * Starts the game once and checks the result: an FXManager on the GM object, non-empty item and
 * enemy tables, a set.txt written under the saves folder, and no error logged from ResourcesHub.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void StartCreatesTheManagersAndLoadsTheTables()
    {
        GameManager gm = Start();

        Assert.NotNull(gm.GM.GetComponent<FXManager>());
        Assert.NotEmpty(DataHub.Instance.itemDataDic);
        Assert.NotEmpty(DataHub.Instance.monsterDataDic);
        Assert.True(System.IO.File.Exists(saves + "/C1201/set.txt"));
        // Every sheet loads, and every item and every enemy has its image.
        Assert.DoesNotContain(EngineLoop.Errors, e => e.where.StartsWith("ResourcesHub"));
        // The id is passed as the assertion's message, so a failure names the item or enemy that
        // has no image.
        Assert.All(DataHub.Instance.itemDataDic.Keys.Concat(DataHub.Instance.monsterDataDic.Keys), id => Assert.True(ResourcesHub.Instance.imageDic.ContainsKey(id), id.ToString()));
    }
}
