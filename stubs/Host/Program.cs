System.Console.WriteLine("EvnoTro Host: not written yet");
