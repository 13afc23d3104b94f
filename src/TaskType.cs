/// <summary>
/// 任务类型
/// </summary>
public enum TaskType
{
    //根据门店的等级做处理，等级刷新，任务也刷新
    //大于等于多少级
    StoreLevelSum,
    //解锁几个或具体解锁某个场景实体
    UnLockSpecifySceneEntity,
    //商品分数总
    GoodsScoreSum,
    //装潢分
    FractionScoreSum,
    //服务分
    ServerScoreSum,
    //合成次数 总
    FoodMergeCount,           //每次合成+1
    //合成次数 特定等级 次数sum
    FoodMergeSum,
    //刷新次数 总
    FoodRefreshCount,
    //刷新次数 特定等级 次数sum
    FoodRefreshSum,

    //员工解锁 具体X个
    StaffUnlockSpecifySum,
    //员工升级 总
    StaffLevelUpSum,

    //开发获得猫科类别 次数
    DevelopmentPetFoodCount,
    //开发食物 x 次   (这个1次就是研究10个)
    DevelopmentPetFoodCountSum,
    //猫罐头等级 X
    PetFoodLevelSum,

    /// <summary>
    /// No member has an explicit value, so each takes its position from zero: StoreLevelSum is 0
    /// and this one is 14, and inserting a member anywhere shifts every value after it.
    /// </summary>
    PetFoodLevelCount,

    //获得 第几 种 猫科 食物
    FoodGotCount,
    //获得 第几 食物总和
    FoodGotSum,
    //汇合一键合成 按几
    MergeOneKeyCount,
    //合成 等级 特定多少 这个之前增加了个含义  合成特定等级食物任务按次数计算
    FoodMergeSpecifyLevel,

    //消耗钞票 几次
    UseDiamondCount,
    //消耗钞票数额
    UseDiamondSum,

    /// <summary>
    /// Value 21; the coin and power pairs repeat the count-then-sum layout of the diamond pair
    /// above.
    /// </summary>
    UseCoinCount,

    UseCoinSum,

    UsePowerCount,

    UsePowerSum,
    //客户猫猫领养 次数
    CustomerAdoptCount,
    //客户酒和饮料售卖次数
    CustomerBuyCount,
    //客户洗猫次数
    CustomerShowerCount,
    //客户美容
    CustomerHairCount,
    //治愈 客户次数
    CustomerMidCount,
    //进行医药 客户次数
    CustomerLabCount,
    //进行抚摸 客户次数
    CustomerAidCount,
    //加载某个客户到柜台的
    CustomerCheckCount,

    //获得猫猫甲利码数量 总
    PetGotCountSum,
    //获得猫科 数量 猫
    CatGotCountSum,
   //获得猫科 数量 狗
    DogGotCountSum,
    //进行猫猫 排名 总数
    PetRankSum,
    //猫猫等级 X以上
    PetLevelSum,

    //开展几次销售
    MakeMoneyCount,

    //销售额总数
    MakeMoneyCountSum,

    //拥有猫猫食物X以上
    OwnPetFoodSum,

    //清理猫科总和
    CleanUpPetPoopSum,

    //进背包 道具 总计
    ShoppingMallPropsSum,

    //开业奖励抽奖次数总额
    OpeningPrizeLuckyDrawSum,

    //使用猫粮次数总额
    TimesOfUsingPetFoodSum,

    /// <summary>
    /// Value 45, between the lucky-draw and offline-reward totals.
    /// </summary>
    NumberOfTimesToUseLuckyCatSum,

    //领取离线奖励次数总额
    ClaimOfflineRewardsSum,

    //累计接待VIP客户总数
    ReceiveVIPCustomersSum,

    //累计清理服务台总数
    CleaningServiceDeskSum,

    //购买精力值总数
    BuyStaminaSum,

    /// <summary>
    /// BuyStamina (50) sits directly after BuyStaminaSum (49), as BuyBanknotes (52) follows
    /// BuyBanknotesSum (51).
    /// </summary>
    BuyStamina,

    //累计购买总数
    BuyBanknotesSum,

    BuyBanknotes,

    /// <summary>
    /// RandomTask is last, at 53, so it has the highest value and the enum has 54 members.
    /// </summary>
    RandomTask       

}
