/*
 * Builds a temporary fake sysfs tree, points SYSTEM_MANAGEMENT_ROOT at it, and checks that UsbInfo
 * reports only the disk whose path runs through a USB device, with the serial read from that
 * device. Because xUnit builds the class once per test, each test gets a fresh tree under a
 * GUID-named folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using si.renvilio.net.utils.usb;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>
    /// Runs over a fake /sys tree with one SATA disk (sda) and one USB stick (sdb) whose serial
    /// sits on its USB device, as Linux lays them out.
    /// </summary>
    public class UsbInfoTests
    {
        /// <summary>
        /// libc symlink is called directly so that the block entries are real symbolic links, as in
        /// sysfs; it returns 0 on success, which the constructor asserts.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string path);

        public UsbInfoTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "usb-" + Guid.NewGuid().ToString("N"));
            // The USB disk's path lies under this device folder, and the serial file is written
            // here, several levels above the disk's own folder.
            string usb = "devices/pci0000:00/0000:00:14.0/usb1/1-2";
            var disks = new Dictionary<string, string>
            {
                ["sda"] = "devices/pci0000:00/0000:00:17.0/ata1/host0/target0:0:0/0:0:0:0/block/sda",
                ["sdb"] = usb + "/1-2:1.0/host6/target6:0:0/6:0:0:0/block/sdb"
            };
            Directory.CreateDirectory(Path.Combine(root, "sys/block"));
            foreach (var disk in disks)
            {
                Directory.CreateDirectory(Path.Combine(root, "sys", disk.Value, "device"));
                // The relative target "../devices/..." resolves from sys/block to the matching
                // folder under sys, just as the kernel's block links do.
                Assert.Equal(0, symlink("../" + disk.Value, Path.Combine(root, "sys/block", disk.Key)));
            }
            // The serial is written with a trailing newline, as sysfs files end, while the tests
            // expect the value without it.
            File.WriteAllText(Path.Combine(root, "sys", usb, "serial"), "4C530001230516\n");
            Environment.SetEnvironmentVariable("SYSTEM_MANAGEMENT_ROOT", root);
        }

        [Fact]
        public void ListsTheUsbDiskOnly()
        {
            var usb = new UsbInfo();
            Assert.True(usb.UsbDiskRefresh());
            Assert.Equal(new[] { "/dev/sdb" }, usb.UsbDiskIdList());
            Assert.Equal("4C530001230516", usb.UsbDiskInfoById("/dev/sdb").serial);
            // Because sda is missing from the USB list, looking it up throws KeyNotFoundException
            // instead of returning a default.
            Assert.Throws<KeyNotFoundException>(() => usb.UsbDiskInfoById("/dev/sda"));
        }

        [Fact]
        public void ListsTheUsbDevice()
        {
            var usb = new UsbInfo();
            Assert.True(usb.UsbDeviceRefresh());
            Assert.Equal(new[] { "/dev/sdb" }, usb.UsbDeviceIdList());
            Assert.Equal("4C530001230516", usb.UsbDeviceInfoById("/dev/sdb").serial);
        }
    }
}
