#pragma warning disable 1591

namespace DrateFen.POS.DailyBatchReportTableAdapters {
    
    
    public class DailyBatchReport {
    }
}

#pragma warning restore 1591
