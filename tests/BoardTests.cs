/*
 * The cocktail-mixing board (RawController, MixCtrl), played through the example host from the
 * game's start. Known ingredients are placed the way a taken taste places them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HotFix_Project;
using HotFix_Project.Development;
using Xunit;

/// <summary>
/// Each test starts a fresh game with the board opened from the main menu, and the tests rely on
/// Place filling slots 0, 1, 2 and so on in turn.
/// </summary>
public class BoardTests
{
    const string Board = "Canvas/Development/";

    static RawController Raws => GameFacade.developMgr.rawController;

    static string OpenBoard()
    {
        Game.New();
        return Game.Play("click Canvas/MainMenu/DevelopmentButton");
    }

    /// <summary>
    /// The empty slot is read before generating so that the ingredient placed in it can be
    /// returned; on a full grid the slot is null and reading RawItem throws.
    /// </summary>
    static RawItem Place(TasteType tasteType, int level, int quality = 0)
    {
        var slot = Raws.GetNullGrid();
        Raws.GenerateRawFucntion(new TasteItem { TasteType = tasteType, Quality = quality }, level);
        return slot.RawItem;
    }

    /// <summary>
    /// The source is the ingredient clone under the slot's object, and the target is a path under
    /// the board, which may be a slot, an item or a shaker object.
    /// </summary>
    static string Drag(int slot, string target) => Game.Play($"drag {Board}Grid/{slot}/RawItem(Clone) {Board}{target}");

    static RawItem At(int slot) => Raws.GetAllGrid()[slot].RawItem;

    /// <summary>
    /// tasteGridList is private, so it is read by reflection; the live list is returned, so each
    /// read shows the queue after the last host line.
    /// </summary>
    static List<TasteGridItem> Queue => (List<TasteGridItem>)typeof(RawController)
        .GetField("tasteGridList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Raws);

    /// <summary>
    /// The item's object name is read when this is called, because the queue replaces items as it
    /// shifts.
    /// </summary>
    static string QueueSlot(int index) => $"{Board}TasteGrid/{index}/{Queue[index].tasteItem.thisGO.name}";

    [Fact]
    public void TakingATastePlacesAnIngredientAndSpendsStock()
    {
        OpenBoard();
        var taste = Queue[0].tasteItem.TasteType;
        // Waiting 2 lets the queue finish shifting before the screen is taken, and the placed item
        // is listed with its taste under slot 0.
        var screen = Game.Play("click " + QueueSlot(0), "wait 2");
        Assert.Contains("原料库存：29", screen);
        Assert.Contains($"[item] {Board}Grid/0/RawItem(Clone)\n  {taste}:", screen);
        Assert.Equal((taste, 0, 0), (At(0).RawData.TasteType, At(0).Level, At(0).Quality));
        Assert.All(Queue, slot => Assert.NotNull(slot.tasteItem));
    }

    [Fact]
    public void TasteQueueRefusesWhilePushingWithoutStockAndWithAFullGrid()
    {
        OpenBoard();
        Game.Play("click " + QueueSlot(0));
        // A second click before any wait comes while the queue is still pushing, so it is refused.
        Assert.Contains("加载味道序列中", Game.Play("click " + QueueSlot(0)));

        Game.Play("wait 2");
        while (Raws.GetNullGrid() != null) Place(TasteType.Sour, 4);
        var front = Queue[0].tasteItem;
        Assert.Contains("原料格子满啦，先合成或者拿去调酒吧！", Game.Play("click " + QueueSlot(0), "wait 2"));
        // The refused click keeps the stock at 29 and leaves the front taste in place.
        Assert.Equal((29, front), (GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount, Queue[0].tasteItem));

        GameFacade.playerDataMgr.PlayerInvertoryData.CockTailRawCount = 0;
        Assert.Contains("材料不足！", Game.Play("click " + QueueSlot(0), "wait 2"));
    }

    [Fact]
    public void QueueShiftsRefillsAndMergesEqualNeighboursUpToQuality3()
    {
        OpenBoard();
        var start = new[] { (TasteType.Spicy, 2), (TasteType.Sour, 3), (TasteType.Sour, 3), (TasteType.Sweet, 1), (TasteType.Sweet, 1), (TasteType.Spicy, 2) };
        for (var i = 0; i < 6; i++) (Queue[i].tasteItem.TasteType, Queue[i].tasteItem.Quality) = start[i];

        var screen = Game.Play("click " + QueueSlot(0), "wait 2");
        Assert.Equal((TasteType.Spicy, 2), (At(0).RawData.TasteType, At(0).Quality));
        // Slot 0 leaves and the rest shift left to Sour 3, Sour 3, Sweet 1, Sweet 1, Spicy 2. The
        // Sour pair stays at the cap of 3, the Sweet pair merges into slot 2 as quality 2, and
        // slots 3 and 5 hold quality-0 tastes on either side of Spicy 2.
        Assert.Equal(new[] { 3, 3, 2, 0, 2, 0 }, Queue.Select(slot => slot.tasteItem.Quality));
        // indexData is renumbered to match each slot's new position.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Queue.Select(slot => slot.tasteItem.indexData));
        Assert.Equal(TasteType.Sweet, Queue[2].tasteItem.TasteType);
        Assert.Contains($"{Board}TasteGrid/2/{Queue[2].tasteItem.thisGO.name}\n  品质：2", screen);
    }

    [Fact]
    public void DraggingMovesMergesSwapsAndFillsTheShaker()
    {
        OpenBoard();
        var sour = Place(TasteType.Sour, 0);
        Place(TasteType.Sour, 0);
        var sweet = Place(TasteType.Sweet, 0);
        Place(TasteType.Spicy, 1);

        // Slot 10 is empty, so the ingredient only moves.
        Drag(0, "Grid/10");
        Assert.Equal((null, sour), (At(0), At(10)));

        // Two level-0 Sour items merge into the target, which rises to level 1 and leaves the
        // source slot empty.
        var screen = Drag(10, "Grid/1/RawItem(Clone)");
        Assert.Null(At(10));
        Assert.Equal((TasteType.Sour, 1), (At(1).RawData.TasteType, At(1).Level));
        Assert.Contains($"[item] {Board}Grid/1/RawItem(Clone)\n  Sour:", screen);

        var merged = At(1);
        // Sour level 1 dropped on Sweet level 0 differs in taste, so the two swap slots.
        Drag(1, "Grid/2/RawItem(Clone)");
        Assert.Equal((sweet, merged), (At(1), At(2)));

        // The taste queue accepts no drop, so the item stays in slot 2 and its object goes back
        // under that slot's object.
        Drag(2, "TasteGrid/0");
        Assert.Equal(merged, At(2));
        Assert.Equal(Raws.GetAllGrid()[2].thisGO.transform, merged.thisGO.transform.parent);

        // The shaker takes a drop on itself, on one of its slots or on an item already in it, and
        // these three drops fill its three slots.
        Drag(1, "Shaker");
        Drag(2, "Shaker/2");
        Drag(3, "Shaker/0/RawItem(Clone)");
        Assert.Equal(new RawItem[] { null, null, null }, new[] { At(1), At(2), At(3) });
        Assert.All(Raws.GetShakerList(), slot => Assert.NotNull(slot.RawItem));
        Assert.Contains("cannot be dragged", Game.Play($"drag {Board}Shaker/0/RawItem(Clone) {Board}Grid/5"));

        // A fourth ingredient is refused and stays in its grid slot.
        var last = Place(TasteType.Sweet, 2);
        Assert.Contains("最多使用3种原料调酒", Drag(last.IndexData, "Shaker"));
        Assert.Equal(last, At(last.IndexData));
    }

    [Fact]
    public void OnlyEqualIngredientsBelowLevel4Merge()
    {
        OpenBoard();
        var top = new[] { Place(TasteType.Sour, 4), Place(TasteType.Sour, 4) };
        var qualities = new[] { Place(TasteType.Sour, 1, 1), Place(TasteType.Sour, 1, 0) };
        Place(TasteType.Sweet, 2, 1);
        Place(TasteType.Sweet, 2, 1);

        // The equal level-4 pair swaps instead of merging.
        Drag(0, "Grid/1/RawItem(Clone)");
        Assert.Equal((top[1], top[0]), (At(0), At(1)));
        // The same taste and level with different qualities also swap.
        Drag(2, "Grid/3/RawItem(Clone)");
        Assert.Equal((qualities[1], qualities[0]), (At(2), At(3)));
        Drag(4, "Grid/5/RawItem(Clone)");
        Assert.Null(At(4));
        // The Sweet pair at level 2 and quality 1 merges into slot 5 at level 3 and keeps quality
        // 1.
        Assert.Equal((TasteType.Sweet, 3, 1), (At(5).RawData.TasteType, At(5).Level, At(5).Quality));
    }

    [Fact]
    public void MixingTurnsAFullShakerIntoADrink()
    {
        OpenBoard();
        Place(TasteType.Sour, 1, 0);
        Place(TasteType.Sweet, 2, 1);
        Place(TasteType.Spicy, 4, 3);
        Drag(0, "Shaker");
        Drag(1, "Shaker");
        // Mixing with two of the three shaker slots filled is refused and leaves both ingredients
        // in place.
        Assert.Contains("调酒器里要放满3种原料才能调酒", Game.Play($"click {Board}MixButton"));
        Assert.Equal(2, Raws.GetShakerList().Count(slot => slot.RawItem != null));

        Drag(2, "Shaker");
        var screen = Game.Play($"click {Board}MixButton");
        // Sour 1/0, Sweet 2/1 and Spicy 4/3 (level/quality) give a drink shown at level 2 with
        // rarity R, and the shaker then empties.
        Assert.Matches("调出了.+！ 等级：2 稀有度：R", screen);
        Assert.All(Raws.GetShakerList(), slot => Assert.Null(slot.RawItem));
        Assert.DoesNotContain("Sour:", screen);
    }

    [Fact]
    public void NewGameAfterBankruptcyClearsTheGrid()
    {
        OpenBoard();
        Place(TasteType.Sour, 0);
        Place(TasteType.Sweet, 3);
        // Coins are set to 0 and the GameOver process is started directly, so ButtonA then begins
        // a new game.
        Game.Player.coin = 0;
        GameFacade.gameProcessMgr.gameProcessEntity.StartProcess(GameProcess.GameOver);

        var screen = Game.Play("click Canvas/Select/ButtonA");
        Assert.All(Raws.GetAllGrid(), slot => Assert.Null(slot.RawItem));
        Assert.DoesNotContain("RawItem", screen);
    }
}
