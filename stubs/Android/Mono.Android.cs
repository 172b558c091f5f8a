// Stand-in for the Android API (Mono.Android) that the Droid head calls: activities, contexts,
// resources and views, with only those members. The phone in Host/Phone.cs drives them.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;

namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        // A plain phone's screen: 1080 x 1920 pixels at density 3.
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { HeightPixels = 1920, Density = 3 };
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Resources Resources { get; } = new Resources();
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        public bool IsFinishing { get; private set; }

        /// <summary>
        /// Here Finish only sets IsFinishing, unlike Android, which also takes the activity through
        /// onPause, onStop and onDestroy.
        /// </summary>
        public void Finish()
        {
            IsFinishing = true;
        }

        /// <summary>
        /// The base OnCreate is empty in this stub and nothing checks that an override calls it,
        /// unlike Android, which throws SuperNotCalledException when it does not.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformStart(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            OnStart();
        }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }
    }
}
