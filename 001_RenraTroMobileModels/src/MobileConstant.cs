/*
 * Groups fixed button caption strings under MobileConstant.ButtonCaption; clsTruckingModel uses
 * OutDelivery as its default ButtonCaption.
 */
namespace EvnoTro.Models
{
    public class MobileConstant
    {
        public struct ButtonCaption
        {
            public const string Empty = "";
            public const string OutDelivery = "Out for Delivery";
            public const string ConfirmPickup = "Confirm Pickup";
            public const string ArriveDelivery = "Arrived at Consignee";
        }
    }
}
