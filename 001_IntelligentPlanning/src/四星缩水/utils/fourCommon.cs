/*
 * Holds a single static flag, isLogin, which starts as true.
 */
using System;

namespace 四星缩水.utils
{
    /// <summary>
    /// 该类为DLC通用运行时参数配置，方便后期升级维护
    /// </summary>
    public static class fourCommon
    {
        public static Boolean isLogin = true;
    }

}
