// Example for 001 (EvnoTro.Models) and 004 (MiteRen.Models):
//   dotnet run --project examples/Models -- CSQU3054383 "a+b/c" ref12345
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using MiteRen.Models;

// A missing argument keeps its default, so running with no arguments checks and validates the
// sample container.
string containerNo = args.Length > 0 ? args[0] : "CSQU3054383";
string value = args.Length > 1 ? args[1] : "2024/01+A";
string senderRef = args.Length > 2 ? args[2] : "ref12345";

Console.WriteLine($"container {containerNo}: check digit {(new clsCommonFunc().CheckContainerDigit(containerNo) ? "good" : "bad")}");
Console.WriteLine($"encoded {value}: {clsCommonFunc.EncodeUrlValue(value)}");

var order = new OrderModel
{
    SenderRef = senderRef, ServiceType = "EL", Haulier = "hlr01", BookingObl = "bk12345", Operator = "msk",
    LoadPort = "mypkg", DischargePort = "sgsin", SCN = "scn001", Dropoff = "wh01",
    Containers = new List<ContainerModel> { new ContainerModel { Quantity = 2, ContainerNo = containerNo, SenderContRef = "c1" } }
};
try
{
    // ContainerModel.Validate trims and upper-cases ContainerNo in place, so the values printed
    // below can differ from the arguments given.
    order.Validate();
    Console.WriteLine($"order valid: SenderRef {order.SenderRef}, LoadPort {order.LoadPort}, container {order.Containers[0].ContainerNo} x{order.Containers[0].Quantity}");
}
catch (Exception ex)
{
    // CommonFunc.ValidateString throws a plain Exception, which is why this catch takes Exception;
    // an over-long container number would print a message such as "Container No must not exceed 12
    // chars".
    Console.WriteLine($"order rejected: {ex.Message}");
}
