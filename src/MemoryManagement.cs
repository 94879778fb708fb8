using System;

namespace DrateFen
{
    public static class MemoryManagement
    {
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
