// Plain stand-in for Pololu's Maestro USB servo controller SDK (namespace Pololu.Usc): there is
// no USB device here, so no Maestro is ever listed as connected and nothing is sent anywhere.
using System;
using System.Collections.Generic;
using Pololu.UsbWrapper;

namespace Pololu.Usc
{
    public class Usc : IDisposable
    {
        public Usc(DeviceListItem deviceListItem)
        {
        }

        /// <summary>The Maestros on USB: none here.</summary>
        public static List<DeviceListItem> getConnectedDevices()
        {
            return new List<DeviceListItem>();
        }

        public void setTarget(byte servo, ushort value)
        {
        }

        public void setSpeed(byte servo, ushort value)
        {
        }

        public void setAcceleration(byte servo, ushort value)
        {
        }

        /// <summary>The state of the servo channels; no board, so no channels.</summary>
        public void getVariables(out ServoStatus[] servos)
        {
            servos = new ServoStatus[0];
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The state of one servo channel; the program reads none of it.</summary>
    public struct ServoStatus
    {
    }
}
