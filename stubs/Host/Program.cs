// Stands in for the phone: starts EvnoTro on the Host and reads commands, one a line, from standard input
// (show, tap NAME, type NAME TEXT, ..., quit); prints what each shows. Arguments: [dataFolder] [sessionFile].
using System;
using EvnoTro.Host;

var stdout = Console.Out;
using var phone = new PhoneHost(args.Length > 0 ? args[0] : null, args.Length > 1 ? args[1] : null);
stdout.Write(phone.Start());
while (true)
{
    if (!Console.IsInputRedirected) stdout.Write("> ");
    var line = Console.ReadLine();
    if (line == null || line.Trim() == "quit") break;
    stdout.Write(phone.Run(line));
}
