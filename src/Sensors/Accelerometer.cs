/*
 * Accelerometer API with a sample struct of three axis values and a tick. Every method is empty:
 * init returns true, the out form yields a zeroed AccelData, and the ref form leaves the pointer
 * unchanged.
 */
using System;

namespace Sensors
{
    public struct AccelData
    {
        public double x;
        public double y;
        public double z;
        public double tick;
    }

    
    public class Accelerometer
    {
        private static bool hasInitialized;

        public static bool init()
        {
            return true;
        }

        public static void raw(ref IntPtr data)
        {
        }

        public static void raw(out AccelData accelData)
        {
            accelData = new AccelData();
        }

        public static void terminate()
        {
        }
    }
}
