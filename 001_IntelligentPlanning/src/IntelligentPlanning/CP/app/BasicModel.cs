/*
 * Holds small generic value wrappers. BasicDataObject forwards ToString to the value it wraps.
 * CacheObject stores data with the time of its last update and a lifetime. It reports Available
 * while that time plus the lifetime is still later than DateTime.Now, and UpdateData refreshes
 * both the data and the time. ClockObject applies the same expiry test as a timer: Update restarts
 * the clock without touching Data, which callers may set freely.
 */
using System;
using System.Collections.Concurrent;

namespace IntelligentPlanning.CP.app
{
    public class BasicDataObject<T> where T : new()
    {
        public T Data { get; set; }
        public override string ToString()
        {
            // Data is never initialised here despite the new() constraint, so for a reference type
            // this throws NullReferenceException until Data has been assigned.
            return Data.ToString();
        }
    }
    /// <summary>
    /// 缓存对象
    /// </summary>
    public class CacheObject<T>
    {
        /// <summary>
        /// 上次更新时间
        /// </summary>
        public DateTime LatestUpdateTime { get; private set; }
        /// <summary>
        /// 缓存对象有效期
        /// </summary>
        public TimeSpan ExpireTimeSpan { get; private set; }
        /// <summary>
        /// 缓存对象的数据
        /// </summary>
        public T Data { get; private set; }
        /// <summary>
        /// 缓存对象是否有效
        /// </summary>
        public bool Available { get { return LatestUpdateTime.Add(ExpireTimeSpan) > DateTime.Now; } }
        /// <summary>
        /// The clock starts at construction. With a 5-minute lifetime, Available is true until five
        /// minutes after this call unless UpdateData restarts it.
        /// </summary>
        public CacheObject(TimeSpan expireTimeSpan,T data)
        {
            ExpireTimeSpan = expireTimeSpan;
            Data = data;
            LatestUpdateTime = DateTime.Now;
        }
        public void UpdateData(T newData)
        {
            LatestUpdateTime = DateTime.Now;
            Data = newData;
        }
    }
    /// <summary>
    /// Non-generic shorthand for a cache of an untyped object. It adds no behaviour beyond the
    /// base.
    /// </summary>
    public class CacheObject : CacheObject<object>
    {
        public CacheObject(TimeSpan expireTimeSpan, object data) : base(expireTimeSpan, data) { }
    }
    /// <summary>
    /// 计时器，指定多长时间更新一次
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ClockObject<T>
    {
        public DateTime LatestClockTime { get; private set; }
        public TimeSpan ExpireTimeSpan { get; private set; }
        public T Data { get; set; }
        public bool Available { get { return LatestClockTime.Add(ExpireTimeSpan) > DateTime.Now; } }
        /// <summary>
        /// The clock starts at construction. Available turns false once ExpireTimeSpan has passed
        /// since the last Update.
        /// </summary>
        public ClockObject(TimeSpan expireTimeSpan, T data)
        {
            ExpireTimeSpan = expireTimeSpan;
            Data = data;
            LatestClockTime = DateTime.Now;
        }
        /// <summary>
        /// Restarts the interval only. Data is left unchanged.
        /// </summary>
        public void Update()
        {
            LatestClockTime = DateTime.Now;
        }
    }
}
