/*
 * Shows local time as six digit images, loaded once from Assets and swapped each second by a
 * UI-thread timer.
 */
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using System;

namespace DegitalClock
{
  public partial class MainWindow : Window
  {
    private Bitmap[] digits = new Bitmap[10];

    public MainWindow()
    {
      InitializeComponent();

      for (int i = 0; i < 10; i++)
      {
        digits[i] = new Bitmap($"Assets/{i}.png");
      }
      // Called once first so digits show before the first tick.
      UpdateTime();

      var timer = new DispatcherTimer
      {
        Interval = TimeSpan.FromSeconds(1)
      };
      timer.Tick += (s, e) => UpdateTime();
      timer.Start();
    }

    private void UpdateTime()
    {
      var now = DateTime.Now;

      // Hour is 0–23, so the tens index stays 0–2; e.g. 14 gives digits[1] and digits[4].
      h1.Source = digits[now.Hour / 10];
      h2.Source = digits[now.Hour % 10];

      m1.Source = digits[now.Minute / 10];
      m2.Source = digits[now.Minute % 10];

      s1.Source = digits[now.Second / 10];
      s2.Source = digits[now.Second % 10];
    }
  }
}
