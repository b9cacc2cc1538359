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
        Assert.NotNull(ResourcesHub.Instance.imageDic);
    }
}
