using System;
using System.Data;

/// <summary>The database server's clock, which every screen shows and stamps.</summary>
public static class ClsDate
{
    public static DateTime ServerDateTime()
    {
        DataTable dt = DrateFen.BLL.DB.GetData("select getdate() as ServerDate");
        return Convert.ToDateTime(dt.Rows[0]["ServerDate"]);
    }
}
