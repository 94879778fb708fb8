using System;

namespace DrateFen
{
    public static class MemoryManagement
    {
        public static void FlushMemory()
        {
            // No GC.WaitForPendingFinalizers: MDIPOS calls this while Application.Exit closes the forms, and under Mono
            // the finalizers of the screens it dropped then wait for that same Exit (the program hung on Exit).
            GC.Collect();
        }
    }
}
