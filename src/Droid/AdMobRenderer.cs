/*
 * Android renderer that replaces each AdMobView with a native banner, using Google Mobile Ads when
 * MainActivity.AdType is 1 or 2 and Facebook Audience Network when it is 3 or 4. It reads the
 * banner ID from MainActivity's static fields and swaps in the exit banner for an element whose
 * Ctlname is "ExitAd". It sets the Forms element's HeightRequest from the screen height in dp so
 * the layout reserves room for the ad.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using UnitConverterApp.Controls;
using UnitConverterApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AdView = Android.Gms.Ads.AdView;
using View = Xamarin.Forms.View;

[assembly: ExportRenderer(typeof(AdMobView), typeof(AdMobRenderer))]
namespace UnitConverterApp.Droid
{
	public class AdMobRenderer : ViewRenderer
	{

		public AdMobRenderer(Context context) : base(context)
		{

		}

		protected override void OnElementChanged(ElementChangedEventArgs<View> e)
		{

			try
			{
				string bannerID = MainActivity.AdmobBanner;
				try
				{
					// A non-AdMobView or null NewElement makes the cast yield null; the resulting
					// exception is swallowed and the default banner ID stays.
					if ((e.NewElement as AdMobView).Ctlname == "ExitAd")
					{
						bannerID = MainActivity.AdmobBannerExit;
					}
				}
				catch
				{

				}

				// The ad is built only while no native control exists, so a repeated
				// OnElementChanged keeps the banner already loaded.
				if (Control == null)
				{
					if (MainActivity.AdType == 1 || MainActivity.AdType == 2)
					{
						ShowGoogleAds(bannerID, e);
					}

					if (MainActivity.AdType == 3 || MainActivity.AdType == 4)
					{
						ShowFacebookAds(bannerID, e);
					}
				}
					base.OnElementChanged(e);
			}
			catch (System.Exception ex)
			{
				
			}

		}

		private void ShowGoogleAds(string bannerID, ElementChangedEventArgs<View> e)
        {
			var adView = new AdView(Context);
			adView.AdSize = AdSize.Banner;
			adView.AdUnitId = bannerID;
			var requestbuilder = new AdRequest.Builder();
			adView.LoadAd(requestbuilder.Build());


			
			e.NewElement.HeightRequest = GetSmartBannerDpHeight();

			SetNativeControl(adView);
		}

		private int GetSmartBannerDpHeight()
		{
			// With 1920 px at density 3.0, this gives 640 dp, which falls in the 400–720 band and
			// returns 50.
			var dpHeight = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;
			if (dpHeight <= 400)
				return 32;
			if (dpHeight > 400 && dpHeight <= 720)
				return 50;
			return 90;
		}

		private void ShowFacebookAds(string bannerID, ElementChangedEventArgs<View> e)
		{
			var ad = new Xamarin.Facebook.Ads.AdView(Context, bannerID, GetAdSize());

			ad.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

			ad.LoadAd();


			
			e.NewElement.HeightRequest = GetSmartBannerDpHeight();

			SetNativeControl(ad);
		}
		private Xamarin.Facebook.Ads.AdSize GetAdSize()
		{
			// Uses the same dp bands as GetSmartBannerDpHeight, so the Facebook ad size matches
			// the height requested from Forms.
			var dpHeight = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;
			if (dpHeight <= 400)
				return Xamarin.Facebook.Ads.AdSize.Banner32050;
			if (dpHeight > 400 && dpHeight <= 720)
				return Xamarin.Facebook.Ads.AdSize.BannerHeight50;
			return Xamarin.Facebook.Ads.AdSize.BannerHeight90;
		}
	}
}
