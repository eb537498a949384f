/*
 * Two input checks: checkNull is false only for null, and checkString is false for null or an
 * empty string, so whitespace passes.
 */
using System;

namespace Analyzers.LanmeVo.Utils
{
    public class Helper
    {

        public static bool checkNull(Object o)
        {
            if (o == null)
                return false;
            return true;
        }

        public static bool checkString(String s)
        {
            if (checkNull(s) && s != "")
                return true;
            return false;
        }

    }
}
