using System.Runtime.InteropServices;

namespace CLTS
{
    /// <summary>
    /// Windows SYSTEMTIME 구조체
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        public ushort year;
        public ushort month;
        public ushort dayOfWeek;
        public ushort day;
        public ushort hour;
        public ushort minute;
        public ushort second;
        public ushort milliseconds;
    }

    /// <summary>
    /// PC 시각 설정 (UTC)
    /// </summary>
    public class TimeSet
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SystemTime st);

        public bool SetTime(SystemTime st)
        {
            return SetSystemTime(ref st);
        }
    }
}
