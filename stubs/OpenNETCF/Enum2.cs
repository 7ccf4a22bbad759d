// OpenNETCF.Enum2: a working replacement, written for this port from its caller in src/
// (MainForm.SearchAndFill.cs, which walks the values of StartPanel).
using System;

namespace OpenNETCF
{
    public static class Enum2
    {
        public static Array GetValues(Type enumType)
        {
            return Enum.GetValues(enumType);
        }
    }
}
