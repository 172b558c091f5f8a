// Stand-in for Xamarin.Essentials' Launcher: no phone here opens the URI, so it writes the URI
// that a phone would open to the console, one line.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("Open: " + uri.OriginalString);
            return Task.CompletedTask;
        }
    }
}
