/*
 * Each test imports the norravio package into a fresh session, initialises the box by driver name
 * and calls the package's functions as expressions, reading answers back as strings where "0"
 * means success. Measurement follows the order init, activate channels, start, read levels, stop.
 */
using System;
using System.Globalization;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// The norravio package driving the box's stand-in, which reads 2.5 + 2.5 sin(t + c)
   /// volts on channel c at time t.
   /// </summary>
   public class BoxTests
   {
      private static double Level(Session s, int channel)
      {
         // The invariant culture makes the decimal point parse the same under any system locale.
         return Double.Parse(s.Get("getLevel(" + channel + ")"), CultureInfo.InvariantCulture);
      }

      [Fact]
      public void MeasurementReachesGetLevelAndStops()
      {
         using (Session s = new Session())
         {
            s.Run("import \"norravio\"");
            Assert.Equal("0", s.Get("initBox(\"CoachLab\")"));
            Assert.Equal("0", s.Get("setActiveChannels({1, 2}, {1, 1})"));
            Assert.Equal("0", s.Get("startMeasurement(3, 60)"));
            // For channel 1 this is 2.5 + 2.5 × 0.8415 ≈ 4.604, compared to five decimals.
            Assert.Equal(2.5 + 2.5 * Math.Sin(1), Level(s, 1), 5);
            Assert.Equal(2.5 + 2.5 * Math.Sin(2), Level(s, 2), 5);
            // Channel 3 was not activated, so its level is exactly zero.
            Assert.Equal(0.0, Level(s, 3));

            Assert.Equal("0", s.Get("stopMeasurement()"));
            // After stopping, pushing levels straight into the driver's data path raises a
            // KernelException.
            Assert.Throws<KernelException>(() => norravio.CLLibPackage.DriverEvents.DriverData.SetChannelLevels(new int[] { 1 }, new float[] { 1 }));
         }
      }

      [Fact]
      public void UnknownDriverIsRefused()
      {
         using (Session s = new Session())
         {
            s.Run("import \"norravio\"");
            // An unknown driver name throws instead of returning a nonzero code.
            Assert.Throws<BoxDriverException>(() => s.Get("initBox(\"Nope\")"));
         }
      }

      [Fact]
      public void DriverErrorIsAnsweredOnceThenCleared()
      {
         using (Session s = new Session())
         {
            s.Run("import \"norravio\"");
            s.Get("initBox(\"CoachLab\")");
            Assert.NotEqual("0", s.Get("doCommand(\"a\", \"b\")"));
            // The nonzero code from the failed command is answered once; the next call already
            // returns "0".
            Assert.Equal("0", s.Get("stopMeasurement()"));
         }
      }
   }
}
