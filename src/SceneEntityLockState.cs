/// <summary>
/// 场景对象具有的解锁事件，如果四个任务的话，那么在进行玩家存档的时候存储四个数据，连续的
/// 取决于最后一个状态数据， 任务事件完成后需要有文字提示， 每日任务显示今日进度、累计进度
/// </summary>
public enum SceneEntityLockState
{
    /// <summary>
    /// UnLevel is zero, so a default value reads as UnLevel rather than Lock.
    /// </summary>
    UnLevel,        //断开
    Jump,           //跳过
    Lock,           //上锁
    UnLock          //解锁
}
