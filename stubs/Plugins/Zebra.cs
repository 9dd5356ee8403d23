// Stands in for Zebra's Link-OS SDK (Zebra.Sdk.Comm, Zebra.Sdk.Printer): a Bluetooth printer that prints the images it is sent.
using System;
using System.IO;

namespace Zebra.Sdk.Comm
{
    public interface IConnection
    {
        string Address { get; }
        bool Connected { get; }
        void Open();
    }

    public class BluetoothConnection : IConnection
    {
        public BluetoothConnection(string macAddress) { Address = macAddress; }

        public string Address { get; }
        public bool Connected { get; private set; }

        // Only a Bluetooth address, six pairs of hex digits, reaches a printer.
        public void Open()
        {
            // Only the address's form is checked here and no Bluetooth link is made, unlike
            // Zebra's SDK, whose Open connects to the printer.
            if (!System.Text.RegularExpressions.Regex.IsMatch(Address ?? "", "^[0-9A-Fa-f]{2}([:-]?[0-9A-Fa-f]{2}){5}$"))
                throw new IOException("Could not connect to device: " + Address);
            Connected = true;
            System.Console.WriteLine($"[device] printer {Address} connected");
        }
    }
}

namespace Zebra.Sdk.Printer
{
    using Zebra.Sdk.Comm;

    public interface IZebraPrinter
    {
        void PrintImage(string imageFilePath, int x, int y);
    }

    public static class ZebraPrinterFactory
    {
        public static IZebraPrinter GetInstance(IConnection connection)
        {
            if (!connection.Connected) throw new IOException("The connection is not open.");
            return new ZebraPrinter(connection);
        }

        sealed class ZebraPrinter : IZebraPrinter
        {
            readonly IConnection connection;

            public ZebraPrinter(IConnection connection) { this.connection = connection; }

            public void PrintImage(string imageFilePath, int x, int y)
            {
                if (!connection.Connected) throw new IOException("The connection is not open.");
                if (!File.Exists(imageFilePath)) throw new FileNotFoundException("No image to print.", imageFilePath);
                // Nothing reaches a printer in this stub: it only writes a line to the console,
                // where Zebra's SDK sends the image to the printer.
                Console.WriteLine("[device] print " + imageFilePath + " to " + connection.Address);
            }
        }
    }
}
