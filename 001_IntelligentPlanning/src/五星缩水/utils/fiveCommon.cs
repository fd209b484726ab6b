/*
 * Holds one process-wide login flag, which starts as true.
 */
using CCWin;
using System;

namespace 五星缩水.utils
{
    public static class fiveCommon
    {
        //能登录
        public static Boolean isLogin = true;
    }

}
