/*
 * Checks in a headless Avalonia app that MainWindow shows the time as six digit images and keeps
 * it current. Private digit bitmaps are read by reflection, and each named Image's Source is
 * matched by reference against the bitmap for each digit of hour, minute and second.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media.Imaging;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(DegitalClock.Tests.TestApp))]

namespace DegitalClock.Tests
{
  public class TestApp
  {
    public static AppBuilder BuildAvaloniaApp()
      => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
  }

  public class MainWindowTests
  {
    [AvaloniaFact]
    public async Task ShowsTheTimeAndKeepsIt()
    {
      var window = new MainWindow();
      // A missing field makes GetField return null and the test throw.
      var digits = (Bitmap[])typeof(MainWindow)
        .GetField("digits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

      // The window was filled less than a second before now: it shows now or the second before.
      var now = DateTime.Now;
      Assert.True(Shows(window, digits, now) || Shows(window, digits, now.AddSeconds(-1)));

      var first = window.FindControl<Image>("s2").Source;
      // Waiting over one second guarantees the ones digit of the seconds changed, e.g. 12:00:05
      // becomes at least 12:00:06.
      await Task.Delay(1300);
      Assert.NotSame(first, window.FindControl<Image>("s2").Source);
      var later = DateTime.Now;
      Assert.True(Shows(window, digits, later) || Shows(window, digits, later.AddSeconds(-1)));
    }

    private static bool Shows(MainWindow window, Bitmap[] digits, DateTime time)
    {
      // At 14:07:09, h1 must hold digits[1], h2 digits[4], m1 digits[0] and m2 digits[7].
      return Is(window, "h1", digits[time.Hour / 10]) && Is(window, "h2", digits[time.Hour % 10])
        && Is(window, "m1", digits[time.Minute / 10]) && Is(window, "m2", digits[time.Minute % 10])
        && Is(window, "s1", digits[time.Second / 10]) && Is(window, "s2", digits[time.Second % 10]);
    }

    private static bool Is(MainWindow window, string name, Bitmap digit)
    {
      return ReferenceEquals(window.FindControl<Image>(name).Source, digit);
    }
  }
}
