/*
 * The day flow of GameProcessEntity, played through the example host from the game's start.
 */
using System.Linq;
using HotFix_Project;
using Xunit;

/// <summary>
/// Each test begins with Game.New, which resets the engine and the static events, so the day, coins
/// and staff start from the opening values.
/// </summary>
public class DayFlowTests
{
    [Fact]
    public void StartShowsDayOneOpeningOverMainMenu()
    {
        // The first screen is day 1, with 10000 coins, popularity 3, a day cost of 800 and ButtonA
        // opening the bar.
        var screen = Game.New();
        Assert.Contains("猫猫酒吧第一天开业啦！", screen);
        Assert.Contains("【当日成本：800】", screen);
        Assert.Contains("[button] Canvas/Select/ButtonA\n  开业！喵~", screen);
        Assert.Contains("[image] UI_StaffbyDay1", screen);
        Assert.Contains("第1天\n  金币：10000\n  人气：3", screen);
    }

    [Fact]
    public void HiringSpendsCoinsAndLeadsToPrepare()
    {
        Game.New();
        // The first ButtonA opens the bar, and the second accepts the hire, which costs 1000 coins
        // (10000 to 9000) and adds staff 10001 before Prepare.
        var screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonA");
        Assert.Contains("成功招募橘子", screen);
        Assert.Contains("金币：9000", screen);
        Assert.Contains("[button] Canvas/Prepare/OpenButton", screen);
        Assert.Equal(10001, GameFacade.staffMgr.staffList.Single().ID);
    }

    [Fact]
    public void NoHireWithoutCoinsOrWhenRefusedAndNoOfferOnDaySix()
    {
        Game.New();
        // 500 coins are short of the 1000 that the hire costs, so the offer is turned down and the
        // coins stay at 500.
        Game.Player.coin = 500;
        var screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonA");
        Assert.Contains("没钱想给我画饼没门！", screen);
        Assert.Equal(500, Game.Player.coin);
        Assert.Contains("[button] Canvas/Prepare/OpenButton", screen);

        Game.New();
        screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonB");
        Assert.Contains("金币：10000", screen);
        Assert.Contains("[button] Canvas/Prepare/OpenButton", screen);
        Assert.Empty(GameFacade.staffMgr.staffList);

        Game.New();
        Game.Player.day = 5;
        // Going by the test names, ReGame(true) restarts at the day after the one that was set,
        // and on that day there is no Select offer.
        GameFacade.gameProcessMgr.ReGame(true);
        screen = Game.Play("click Canvas/Select/ButtonA");
        Assert.DoesNotContain("Canvas/Select", screen);
        Assert.Contains("[button] Canvas/Prepare/OpenButton", screen);
    }

    [Fact]
    public void NightShowsEventsWhoseChoicesApplyAndPart2FollowsPart1()
    {
        Game.New();
        var screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonB", "click Canvas/Prepare/OpenButton");
        Assert.Contains("(前夜)", screen);

        // ButtonA takes choice A of the single night event, and its tip along with the changed
        // coins and popularity shows at once.
        screen = Game.Play("click Canvas/Select/ButtonA");
        var chosen = GameFacade.gameProcessMgr.happyEvents.Single();
        Assert.True(chosen.SelecrtAorB);
        Assert.Contains(chosen.SelectATipsText + "【", screen);
        Assert.Contains($"金币：{Game.Player.coin}\n  人气：{Game.Player.StoreScore}", screen);
        Assert.NotEqual((10000, 3), (Game.Player.coin, Game.Player.StoreScore));

        // Part 2 needs 30 seconds in all, and 29 are not enough.
        Assert.DoesNotContain("(后夜)", Game.Play("wait 29"));
        Assert.Contains("(后夜)", Game.Play("wait 1"));
    }

    [Fact]
    public void DayEndChargesTheCostAndLeadsToTheNextDay()
    {
        Game.New();
        // A 60-second wait ends day 1 and charges its cost: 10000 - 800 = 9200.
        var screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonB", "click Canvas/Prepare/OpenButton", "wait 60");
        Assert.Contains("晚安喵~", screen);
        Assert.Equal(9200, Game.Player.coin);

        screen = Game.Play("click Canvas/Select/ButtonA");
        Assert.Contains("第2天", screen);
        Assert.Contains("【当日成本：1000】", screen);
    }

    [Fact]
    public void DaySevenEndsTheGame()
    {
        Game.New();
        Game.Player.day = 6;
        GameFacade.gameProcessMgr.ReGame(true);
        var screen = Game.Play("click Canvas/Select/ButtonA", "click Canvas/Prepare/OpenButton", "wait 60");
        Assert.Contains("每天都要开心喵~", screen);
        // Day 7 charges 2500 (10000 - 7500) and ends the game, after which ButtonA quits the host.
        Assert.Equal(7500, Game.Player.coin);

        Assert.Equal("(the game has quit)", Game.Play("click Canvas/Select/ButtonA"));
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void BankruptcySpendsAllCoinsAndStartsANewGame()
    {
        Game.New();
        var lost = false;
        // Game.New clears the static event fields, so this handler does not carry over into later
        // tests.
        EventHandler.GameLoseEvent += () => lost = true;
        Game.Play("click Canvas/Select/ButtonA", "click Canvas/Select/ButtonB", "click Canvas/Prepare/OpenButton");
        // 100 coins cannot cover the 800 cost, so the day end leaves 0 coins, raises GameLoseEvent
        // and moves the camera outdoors.
        Game.Player.coin = 100;
        var screen = Game.Play("wait 60");
        Assert.Contains("你破产了！", screen);
        Assert.Contains("金币：0", screen);
        Assert.True(lost);
        Assert.Equal(SceneType.OutDoor, GameFacade.cameraMgr.curScene);

        screen = Game.Play("click Canvas/Select/ButtonA");
        Assert.Contains("第1天\n  金币：10000", screen);
    }
}
