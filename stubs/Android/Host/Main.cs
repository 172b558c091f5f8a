// Stand-in for Android starting the app: the Droid head's entry point here, compiled into it, which
// hands the app's assembly to the stand-in phone with the commands typed on standard input.
static class AndroidLauncher
{
    static void Main()
    {
        Android.Host.Phone.Run(typeof(AndroidLauncher).Assembly, System.Console.In);
    }
}
