// Builds one label through the TSPL binding (003): size, gap, cls, text, a QR code, print. Each call
// reaches the stand-in Java side, which prints it with its decoded arguments. Arguments follow the
// signatures: a leading int, the command's parameters as text, an output buffer with its size, and an
// int[] for the command's length.
// Usage: [width-mm] [height-mm] [gap-mm] [text] [barcode]
using System;
using System.Text;
using Java.Interop;
using Tspl;

string width = Arg(0, "40"), height = Arg(1, "30"), gap = Arg(2, "2"), text = Arg(3, "EvnoTro"), code = Arg(4, "CSQU3054383");
JavaSide.Echo = Console.Out;
var tspl = new Androidsdk_tspl();
var buffer = new byte[64];
var length = new int[1];
int[] status =
{
    tspl.Dalnerix_cmd_tspl_size(0, B(width + " mm"), B(height + " mm"), buffer, buffer.Length, length),
    tspl.Dalnerix_cmd_tspl_set_gap(0, B(gap + " mm"), B("0 mm"), buffer, buffer.Length, length),
    tspl.Dalnerix_cmd_tspl_cls(0, buffer, buffer.Length, length),
    tspl.Dalnerix_cmd_tspl_text(0, B("10"), B("10"), B("3"), B("0"), B("1"), B("1"), B(text), buffer, buffer.Length, length),
    tspl.Dalnerix_cmd_tspl_qrcode(0, B("10"), B("60"), B("L"), B("4"), B("A"), B("0"), B("M2"), B("S7"), B(code), buffer, buffer.Length, length),
    tspl.Dalnerix_cmd_tspl_print(0, B("1"), B("1"), buffer, buffer.Length, length),
};
Console.WriteLine("statuses: " + string.Join(" ", status));

string Arg(int i, string fallback) => args.Length > i ? args[i] : fallback;
static byte[] B(string s) => Encoding.ASCII.GetBytes(s);
