/*
 * Starts the app with a classic desktop lifetime, building it with platform detection, the Inter
 * font and logging to trace.
 */
using Avalonia;
using Avalonia.Logging;
using System;

namespace DegitalClock
{
  class Program
  {
    [STAThread]
    public static void Main(string[] args)
      => BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
      => AppBuilder.Configure<App>()
          .UsePlatformDetect()
          .WithInterFont()
          .LogToTrace();

  }
}
