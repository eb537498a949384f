namespace LanmeVo.BLL
{
    /// <summary>
    /// The licence check. Its key scheme is not part of these sources, so this check refuses
    /// every serial: no key, setting or argument passes it.
    /// </summary>
    public class Log
    {
        public static bool check(string serial)
        {
            return false;
        }
    }
}
