// Plain stand-in for Pololu's USB wrapper (namespace Pololu.UsbWrapper): a USB device as listed
// by the Maestro SDK stand-in, which lists none.
namespace Pololu.UsbWrapper
{
    public class DeviceListItem
    {
        public string serialNumber { get; }
    }
}
