using System.Runtime.InteropServices;

namespace GeneratorZD.Helpers
{
    /// <summary>
    /// Readable messages for failures of the host's automation.
    /// </summary>
    public static class SferaHelper
    {
        public static string GetMessage(COMException ex)
        {
            return string.Format("{0} (kod błędu 0x{1:X8})", ex.Message, ex.ErrorCode);
        }
    }
}
