using System;

namespace SafetyGuard
{
    /// <summary>
    /// 录像限制方式
    /// </summary>
    public enum LimitMode
    {
        None,
        Time,   // 分钟
        Space   // MB
    }

    /// <summary>
    /// 定时录像
    /// </summary>
    public struct RecordSchedule
    {
        public DateTime Date;
        public LimitMode LimitMode;
        public int LimitValue;
        public int Sensitive;   // 0 一般, 1 高
    }
}
