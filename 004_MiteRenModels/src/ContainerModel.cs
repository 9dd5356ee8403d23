/*
 * Holds one container line of an order. Validate trims and upper-cases its container number and
 * sender reference, turning null into empty, then throws when the container number exceeds 12
 * characters.
 */
namespace MiteRen.Models
{
    public class AddressModel
    {
        public void Validate()
        {
        }
    }

    public class ContainerModel
    {
        public int Quantity { get; set; }
        public string ContainerNo { get; set; } = string.Empty;
        public string SenderContRef { get; set; }

        public void Validate(OrderModel order)
        {
            ContainerNo = CommonFunc.ToUpper(ContainerNo);
            SenderContRef = CommonFunc.ToUpper(SenderContRef);
            CommonFunc.ValidateString("Container No", ContainerNo, 0, 12);
        }
    }
}
