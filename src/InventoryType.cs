/// <summary>
/// 道具类型
/// </summary>
public enum InventoryType
{
    /// <summary>
    /// Zero is the default, so an unset item code reads as Empty.
    /// </summary>
    Empty = 0,
    //特食猫- 商店随机
    RandomSPCatSnacks = 1901,
    //稀有猫罐-商店随机
    RandomSSRCatFoods = 1902,
    //特食狗粮-商店随机
    RandomSPDogFoods = 1903,

    /// <summary>
    /// GoodsStart 1999 and GoodsEnd 2118 sit one outside the goods codes 2000–2117, so an exclusive
    /// check between the two selects the goods range.
    /// </summary>
    GoodsStart = 1999,

    //商品  广告可获取
    Goods2000 = 2000, //不是我们真实的map_id，
    Goods2001 = 2001,
    Goods2002 = 2002,
    Goods2003 = 2003,
    Goods2004 = 2004,
    Goods2005 = 2005,
    Goods2006 = 2006,
    Goods2007 = 2007,
    Goods2008 = 2008,
    Goods2009 = 2009,
    Goods2010 = 2010,
    Goods2011 = 2011,
    Goods2012 = 2012,
    Goods2013 = 2013,
    Goods2014 = 2014,
    Goods2015 = 2015,
    Goods2016 = 2016,
    Goods2017 = 2017,
    Goods2018 = 2018,
    Goods2019 = 2019,
    Goods2020 = 2020,
    Goods2021 = 2021,
    Goods2022 = 2022,
    Goods2023 = 2023,
    Goods2024 = 2024,
    Goods2025 = 2025,
    Goods2026 = 2026,
    Goods2027 = 2027,
    Goods2028 = 2028,
    Goods2029 = 2029,
    Goods2030 = 2030,
    Goods2031 = 2031,
    Goods2032 = 2032,
    Goods2033 = 2033,
    Goods2034 = 2034,
    Goods2035 = 2035,
    Goods2036 = 2036,
    Goods2037 = 2037,
    Goods2038 = 2038,
    Goods2039 = 2039,
    Goods2040 = 2040,
    Goods2041 = 2041,
    Goods2042 = 2042,
    Goods2043 = 2043,
    Goods2044 = 2044,
    Goods2045 = 2045,
    Goods2046 = 2046,
    Goods2047 = 2047,
    Goods2048 = 2048,
    Goods2049 = 2049,
    Goods2050 = 2050,
    Goods2051 = 2051,
    Goods2052 = 2052,
    Goods2053 = 2053,
    Goods2054 = 2054,
    Goods2055 = 2055,
    Goods2056 = 2056,
    Goods2057 = 2057,
    Goods2058 = 2058,
    Goods2059 = 2059,
    Goods2060 = 2060,
    Goods2061 = 2061,
    Goods2062 = 2062,
    Goods2063 = 2063,
    Goods2064 = 2064,
    Goods2065 = 2065,
    Goods2066 = 2066,
    Goods2067 = 2067,
    Goods2068 = 2068,
    Goods2069 = 2069,
    Goods2070 = 2070,
    Goods2071 = 2071,
    Goods2072 = 2072,
    Goods2073 = 2073,
    Goods2074 = 2074,
    Goods2075 = 2075,
    Goods2076 = 2076,
    Goods2078 = 2078,
    Goods2079 = 2079,
    Goods2080 = 2080,
    Goods2081 = 2081,
    Goods2082 = 2082,
    Goods2083 = 2083,
    Goods2084 = 2084,
    Goods2085 = 2085,
    Goods2086 = 2086,
    Goods2087 = 2087,
    Goods2088 = 2088,
    Goods2089 = 2089,
    Goods2090 = 2090,
    Goods2091 = 2091,
    Goods2092 = 2092,
    Goods2093 = 2093,
    Goods2094 = 2094,
    Goods2095 = 2095,
    Goods2096 = 2096,
    Goods2097 = 2097,
    Goods2098 = 2098,
    Goods2099 = 2099,

    Goods2101 = 2101,
    Goods2102 = 2102,
    Goods2103 = 2103,
    Goods2104 = 2104,
    Goods2105 = 2105,
    Goods2106 = 2106,
    Goods2107 = 2107,
    Goods2108 = 2108,
    Goods2109 = 2109,
    Goods2110 = 2110,
    Goods2111 = 2111,

    Goods2112 = 2112,
    Goods2113 = 2113,
    Goods2114 = 2114,
    Goods2115 = 2115,
    Goods2116 = 2116,
    Goods2117 = 2117,

    GoodsEnd = 2118,

    /// <summary>
    /// Coin, Diamond, Score and Power take 10001–10004, outside every Start/End pair.
    /// </summary>
    Coin = 10001, //金币
    Diamond = 10002, //钞票
    Score = 10003, //分数
    Power = 10004, //精力


    /// <summary>
    /// VideoTicket and OpeningBonusNum (20001–20002) also lie outside every Start/End pair.
    /// </summary>
    VideoTicket = 20001,
    OpeningBonusNum = 20002, //开业红利  没有 仓库 id的 数值暂时写这里


    /// <summary>
    /// Food codes are 30000 + category × 100 + tier, with category 0 fish, 1 fruits, 2 meat, 3
    /// vegetables and tier 1–6; Meat4 is 30000 + 200 + 4 = 30204.
    /// </summary>
    FoodStart = 30000,
    /// <summary>
    /// Members are declared tier by tier, but the values group by category, so declaration order
    /// and numeric order differ.
    /// </summary>
    Fish1 = 30001,
    Fruits1 = 30101,
    Meat1 = 30201,
    Vegetables1 = 30301,

    Fish2 = 30002,
    Fruits2 = 30102,
    Meat2 = 30202,
    Vegetables2 = 30302,

    Fish3 = 30003,
    Fruits3 = 30103,
    Meat3 = 30203,
    Vegetables3 = 30303,

    Fish4 = 30004,
    Fruits4 = 30104,
    Meat4 = 30204,
    Vegetables4 = 30304,

    Fish5 = 30005,
    Fruits5 = 30105,
    Meat5 = 30205,
    Vegetables5 = 30305,

    Fish6 = 30006,
    Fruits6 = 30106,
    Meat6 = 30206,
    Vegetables6 = 30306,
    /// <summary>
    /// FoodEnd 30307 is one above Vegetables6 (30306), the largest food code.
    /// </summary>
    FoodEnd = 30307,


    //员工随机池
    RandomStaff = 39001,
    //员工自选
    StaffGroup = 39002,

    /// <summary>
    /// StaffStart and StaffEnd bracket 40024–40028; subtracting 40000 gives the number in each
    /// name, e.g. 40026 − 40000 = 26. RandomStaff and StaffGroup (39001–39002) lie below
    /// StaffStart, outside this range.
    /// </summary>
    StaffStart = 40000,

    Staff24 = 40024,
    Staff25 = 40025,
    Staff26 = 40026,
    Staff27 = 40027,
    Staff28 = 40028,

    /// <summary>
    /// StaffEnd 40029 is one above Staff28, so the staff range is exclusive at both ends.
    /// </summary>
    StaffEnd = 40029,

    /// <summary>
    /// GameBuffStart 50000 and GameBuffEnd 50005 bracket the four buff codes 50001–50004.
    /// </summary>
    GameBuffStart = 50000,
    //离线收益
    OfflineBenefits = 50001,
    //随机员工酬劳道具x1
    RandomStaffPropsOfDays = 50002,
    //一键合成升1级
    OneClickSynthesis = 50003,
    //当天猫猫抚摸的收入收入(摸猫小妹)
    ClosingIncome = 50004,
    GameBuffEnd = 50005
}
