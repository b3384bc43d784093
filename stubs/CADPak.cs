// Stand-in for the CADPak licence check: no licence can be had here, so it refuses every module.
namespace CADPak
{
    public static class Util
    {
        public static bool Abilita(string modulo)
        {
            return false;
        }
    }
}
