namespace DrateFen.Controls
{
    /// <summary>The project's own number box; it behaves as GARLADORCustomControl.NumCtrl.</summary>
    public class NumGARLADORCtrl : GARLADORCustomControl.NumCtrl
    {
    }
}
