using Xamarin.Forms;

namespace UnitConverterApp.Controls
{
    /// <summary>
    /// A banner ad, drawn by the platform's AdMobRenderer; Ctlname "ExitAd" picks the exit banner.
    /// </summary>
    public class AdMobView : View
    {
        public string Ctlname { get; set; }
    }
}
