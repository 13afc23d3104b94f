/// <summary>
/// 场景实体类型
/// </summary>
public enum SceneEntityType
{
    /// <summary>
    /// None is 0, so an unset field reads as no entity.
    /// </summary>
    None,
    /// <summary>
    /// The ten-thousands digit gives the scene: 1 for outdoor entities and 2 for hall entities.
    /// </summary>
    OutDoor_CoreBuilding = 10000,
    OutDoor_Floor = 10100,
    OutDoor_Billboard = 10101,
    OutDoor_GreenPlants = 10102,
    /// <summary>
    /// Hall entries step by 100, from 20000 up to 21700.
    /// </summary>
    Hall_Cashier = 20000,
    Hall_Floor = 20100,
    Hall_Table1 = 20200,
    Hall_Table2 = 20300,
    Hall_Table3 = 20400,
    Hall_Table4 = 20500,
    Hall_Stage = 20600,
    Hall_Billboard = 20700,
    Hall_Clock = 20800,
    Hall_Couch1 = 20900,
    Hall_PottedPlant = 21000,
    Hall_TeaTable1 = 21100,
    Hall_TeaTable2 = 21200,
    Hall_Wall = 21300,
    Hall_WineCabinet = 21400,
    Hall_OrderScreen = 21500,
    Hall_Roof = 21600,
    Hall_Tablet = 21700,
}
