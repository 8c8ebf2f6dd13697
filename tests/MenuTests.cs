using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StatShopSellsAStatLevel()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coin", 100);
        Play.Load("menu");
        Play.Press("agi", "ste");
        Assert.Equal("Increase the Agility ?", Play.Text("shop_prompt"));
        Assert.Equal(":5", Play.Text("shop_price"));
        Play.Press("steup");
        Assert.Equal(95, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("ste0"));
        Assert.Equal(":10", Play.Text("agi_price"));
    }
}
