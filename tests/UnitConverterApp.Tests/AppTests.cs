using System;
using System.IO;
using System.Linq;
using Android.Host;
using UnitConverterApp.Droid;
using UnitConverterApp.Helper;
using Xunit;

// The app's state (Forms, the current application, the console) is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnitConverterApp.Tests
{
    public class AppTests
    {
        // Starts the app from MainActivity on the stand-in phone, as `dotnet run` does.
        readonly Phone phone = new Phone(typeof(MainActivity).Assembly);

        /// <summary>
        /// Returns all text written to the console while the action runs, including output from
        /// nested Printed calls. The finally puts the old writer back even when the action throws,
        /// so a failing assertion does not leave later output captured.
        /// </summary>
        string Printed(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return writer.ToString();
        }

        string Start() => Printed(phone.Start);

        /// <summary>
        /// Each command goes to phone.Send in order, and the output of all of them comes back as
        /// one string. Assertions therefore match text anywhere in it, and Row reads the last
        /// screen.
        /// </summary>
        string Send(params string[] commands) => Printed(() => Array.ForEach(commands, phone.Send));

        // The value column of a list row in the last screen that was shown.
        static string Row(string screen, string unit)
        {
            // The prefix includes " | ", so "Meter" does not match a "Meter per second" row. For a
            // line "  Meter | 1609.344", the second column gives "1609.344". When no row matches,
            // Last throws and the test fails.
            return screen.Split('\n').Last(line => line.StartsWith("  " + unit + " | ")).Split(" | ")[1].Trim();
        }

        [Fact]
        public void StartShowsTheConvertersAndBannerAndPreparesTheFullScreenAd()
        {
            string screen = Start();

            Assert.Contains("== Unit Converter ==", screen);
            foreach (string button in new[] { "Length", "Number System", "Pressure", "Contact", "Rate", "Other Apps" })
            {
                Assert.Contains("(" + button + ")", screen);
            }
            Assert.Contains("Facebook banner YOUR_FACEBOOK_BANNER_PLACEMENT_ID height 50", screen);
            Assert.DoesNotContain("Do you want to exit?", screen);
            // The interstitial prepared during Start is shown directly, with AdType at its
            // default.
            Assert.Contains("Full-screen Facebook ad shown: YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID", Printed(GetDeviceInfo.ShowInterstitialAd));
        }

        [Fact]
        public void AdTypeTwoServesGoogleAds()
        {
            // AdType is shared static state, so the finally resets it to 3 even when an assertion
            // fails. Otherwise later tests would see the wrong ad network.
            MainActivity.AdType = 2;
            try
            {
                Assert.Contains("Google banner ca-app-pub-3940256099942544/6300978111 320x50", Start());
                Assert.Contains("Full-screen Google ad shown: ca-app-pub-3940256099942544/1033173712", Send("tap Length"));
            }
            finally
            {
                MainActivity.AdType = 3;
            }
        }

        [Theory]
        [InlineData("Length", "Mile", "1", "Meter", 1609.344)]
        [InlineData("Temperature", "Celsius", "100", "Fahrenheit", 212)]
        [InlineData("Area", "Hectare", "1", "Square Meter", 10000)]
        [InlineData("Volume", "Liter", "1", "Milliliter", 1000)]
        [InlineData("Time", "Hour", "2", "Minute", 120)]
        [InlineData("Weight", "Kilogram", "1", "Gram", 1000)]
        [InlineData("Data Storage", "Kilobyte", "1", "Byte", 1024)]
        [InlineData("Angle", "revolution", "2", "Degree", 720)]
        [InlineData("Speed", "Kilometer per hour", "36", "Meter per second", 10)]
        [InlineData("Pressure", "Atmosphere", "1", "Pascal", 101325)]
        public void ConverterOpensAfterTheFullScreenAdAndConverts(string converter, string unit, string value, string target, double expected)
        {
            Start();
            string opened = Send("tap " + converter);
            string screen = Send("pick " + unit, "type " + value);

            Assert.Contains("Full-screen Facebook ad shown", opened);
            Assert.Contains("== " + converter + " ==", opened);
            Assert.DoesNotContain("Please Wait", opened);
            // The tolerance is relative. For example, 1609.344 allows about 1.6e-9 either way,
            // which absorbs floating-point error but not a wrong factor.
            Assert.Equal(expected, double.Parse(Row(screen, target)), expected * 1e-12);
        }

        [Fact]
        public void NumberSystemReadsTheValueInTheSelectedBase()
        {
            Start();
            Send("tap Number System", "type 19");

            // After Binary is picked, the entry shown is [1], not 19, and the Decimal row agrees
            // with it.
            string binary = Send("pick Binary");
            Assert.Contains("[1]", binary);
            Assert.Equal("1", Row(binary, "Decimal"));

            // 1010 in base 2 is 8 + 2 = 10. That is A in hexadecimal and 101 in base 3 (9 + 0 +
            // 1).
            string ten = Send("type 1010");
            Assert.Equal("10", Row(ten, "Decimal"));
            Assert.Equal("A", Row(ten, "Hexadecimal"));
            Assert.Equal("101", Row(ten, "Base 3"));

            // "1f" is read as hexadecimal and shown uppercased: 16 + 15 = 31, which is 11111 in
            // binary.
            string hex = Send("pick Hexadecimal", "type 1f");
            Assert.Contains("[1F]", hex);
            Assert.Equal("31", Row(hex, "Decimal"));
            Assert.Equal("11111", Row(hex, "Binary"));
        }

        [Fact]
        public void NumberSystemConvertsLongBinaryInputExactly()
        {
            Start();
            // Seventy ones make 2^70 - 1, beyond the range of ulong. That value is
            // 1180591620717411303423. In hexadecimal it is 3 followed by seventeen F digits (2 +
            // 17 * 4 = 70 bits).
            string screen = Send("tap Number System", "pick Binary", "type " + new string('1', 70));

            Assert.Equal("3FFFFFFFFFFFFFFFFF", Row(screen, "Hexadecimal"));
            Assert.Equal("1180591620717411303423", Row(screen, "Decimal"));
        }

        [Fact]
        public void TemperatureIsRoundedToTwoDecimals()
        {
            Start();
            // (1 - 32) * 5 / 9 = -17.222..., which rounds to -17.22. Adding 273.15 gives
            // 255.927..., which rounds to 255.93.
            string screen = Send("tap Temperature", "pick Fahrenheit", "type 1");

            Assert.Equal("-17.22", Row(screen, "Celsius"));
            Assert.Equal("255.93", Row(screen, "Kelvin"));
        }

        [Theory]
        [InlineData("Length", "Meter")]
        [InlineData("Number System", "Decimal")]
        public void EmptiedEntryBecomesZeroWhenLeft(string converter, string unit)
        {
            Start();
            // "type " with nothing after it clears the entry after 12 was typed. Both the entry
            // and the unit's row must then read 0.
            string screen = Send("tap " + converter, "type 12", "type ");

            Assert.Contains("[0]", screen);
            Assert.Equal("0", Row(screen, unit));
        }

        [Fact]
        public void OtherAppsListsFourAppsAndATapOpensItsStorePage()
        {
            Start();
            string list = Send("tap Other Apps");

            Assert.Contains("== Other Apps ==", list);
            // Each app in the list prints as a line starting with "  {", so counting those lines
            // counts the apps.
            Assert.Equal(4, list.Split('\n').Count(line => line.StartsWith("  {")));
            Assert.Contains("Open: https://play.google.com/store/apps/details?id=com.example.worldclock", Send("tap World Clock"));
        }

        [Theory]
        [InlineData("Contact", "Open: mailto:feedback@example.com?subject=Unit Converter feedback")]
        [InlineData("Rate", "Open: https://play.google.com/store/apps/details?id=com.example.UnitConverterApp")]
        public void ContactAndRateOpenTheirLinks(string button, string opened)
        {
            Start();

            // The Launcher stub prints each opened link as "Open: " followed by the URI, which is
            // what this matches.
            Assert.Contains(opened, Send("tap " + button));
        }

        [Fact]
        public void BackLeavesAConverterThenAsksBeforeClosingTheApp()
        {
            Start();
            // The first back only leaves the converter, and no exit prompt appears. The second
            // back, on the main screen, opens the exit panel with its own banner.
            string main = Send("tap Length", "back");
            Assert.Contains("== Unit Converter ==", main);
            Assert.DoesNotContain("Do you want to exit?", main);

            string panel = Send("back");
            Assert.Contains("Do you want to exit?", panel);
            Assert.Contains("Facebook banner YOUR_FACEBOOK_EXIT_BANNER_PLACEMENT_ID height 50", panel);

            // "No" dismisses the panel and keeps the phone open. Reopening it and tapping "Yes"
            // closes the phone.
            Assert.DoesNotContain("Do you want to exit?", Send("tap No"));
            Assert.False(phone.IsClosed);

            Send("back", "tap Yes");
            Assert.True(phone.IsClosed);
        }
    }
}
