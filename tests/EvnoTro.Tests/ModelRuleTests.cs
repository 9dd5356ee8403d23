/*
 * Checks model rules directly, without a phone: the ISO 6346 container check digit, URL escaping,
 * line amounts, odometer rollover, the response IsGood flag, and the Validate methods of the order
 * and status models, which normalise good input and throw an Exception naming the broken rule.
 */
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using MiteRen.Models;
using Xunit;

namespace EvnoTro.Tests
{
    public class ModelRuleTests
    {
        [Theory]
        [InlineData("CSQU3054383", true)]
        [InlineData("CSQU 305438 3", true)]
        [InlineData("CSQU3054384", false)]
        [InlineData("CSQU305438", false)]
        public void CheckContainerDigit_follows_iso6346(string containerNo, bool expected)
        {
            // Under ISO 6346 the first ten characters of CSQU3054383 weigh to 6185, and 6185 mod
            // 11 is 3, the last digit; spaces inside are skipped, a last digit of 4 fails, and ten
            // characters are too few.
            Assert.Equal(expected, new clsCommonFunc().CheckContainerDigit(containerNo));
        }

        [Fact]
        public void EncodeUrlValue_escapes_plus_and_slash()
        {
            // Plus and slash become %2B and %2F, while the space is left as it is.
            Assert.Equal("a%2Bb%2Fc d", clsCommonFunc.EncodeUrlValue("a+b/c d"));
        }

        [Fact]
        public void Item_amounts_add_tax_after_rounding_and_subtract_cost()
        {
            var item = new clsWorkOrderItem { Qty = 3, Price = 1.111, PriceAdj = 0.5, TaxAmount = 2, Cost = 1.25 };
            // The figures fit (1.111 + 0.5) × 3 = 4.833, rounded to 4.83, plus tax 2 = 6.83; cost
            // is 3 × 1.25 = 3.75, and gross profit is 6.83 − 3.75 = 3.08.
            Assert.Equal(6.83, item.Amount, 6);
            Assert.Equal(3.75, item.CostAmount, 6);
            Assert.Equal(3.08, item.GrossProfit, 6);
            var stock = new clsInventoryItem { Qty = 3, Price = 1.111, PriceAdj = 0.5, TaxAmount = 2, Cost = 1.25 };
            // clsInventoryItem must give the same gross profit for the same inputs.
            Assert.Equal(item.GrossProfit, stock.GrossProfit, 6);
        }

        [Theory]
        [InlineData(100, 250, 150)]
        [InlineData(999990, 15, 24)]
        [InlineData(null, 40, 40)]
        [InlineData(100, null, 0)]
        public void TravelDistance_rolls_over_at_999999(int? start, int? end, int expected)
        {
            // Across a rollover the figures fit 999999 − 999990 + 15 = 24; a missing start counts
            // as 0, and a missing end gives 0.
            Assert.Equal(expected, new clsTrip { StartOdometer = start, EndOdometer = end }.TravelDistance);
        }

        [Fact]
        public void Response_is_good_only_without_message()
        {
            // A response with no Message is good, and any message makes it bad.
            Assert.True(new clsResponse().IsGood);
            Assert.False(new clsResponse { Message = "Invalid Session !" }.IsGood);
        }

        /// <summary>
        /// A valid order written in lower case with padding; each call builds a fresh copy for one
        /// test to alter.
        /// </summary>
        static OrderModel Order() => new OrderModel
        {
            SenderRef = " ref12345 ", ServiceType = "EL", Haulier = "hlr", BookingObl = "bk123",
            Operator = "msk", LoadPort = "mypkg", DischargePort = "sgsin", SCN = "scn1", Dropoff = "wh01",
            Containers = new List<ContainerModel> { new ContainerModel { Quantity = 3, ContainerNo = "csqu3054383", SenderContRef = "a" } }
        };

        [Fact]
        public void Order_validate_normalises_a_good_order()
        {
            var order = Order();
            // Validate trims and upper-cases the fields and sets the container's Quantity from 3
            // to 1.
            order.Validate();
            Assert.Equal("REF12345", order.SenderRef);
            Assert.Equal("MYPKG", order.LoadPort);
            Assert.Equal("CSQU3054383", order.Containers[0].ContainerNo);
            Assert.Equal(1, order.Containers[0].Quantity);
        }

        [Theory]
        [InlineData("LoadPort", "Load Port must be MYPKG for Export")]
        [InlineData("SCN", "SCN must be 3-10 chars")]
        [InlineData("Dropoff", "Dropoff must be 3-10 chars")]
        [InlineData("Containers", "Sender Cont Ref must be unique for each container")]
        public void Order_validate_throws_its_rule(string field, string message)
        {
            var order = Order();
            if (field == "LoadPort") order.LoadPort = "SGSIN";
            if (field == "SCN") order.SCN = "";
            if (field == "Dropoff") order.Dropoff = "WAREHOUSE-0001";
            if (field == "Containers") order.Containers.Add(new ContainerModel { SenderContRef = "A" });
            // Each case breaks one field: a load port other than MYPKG, an empty SCN, a
            // 14-character dropoff, or a second container whose "A" clashes with "a", so the
            // uniqueness check ignores case.
            Assert.Equal(message, Assert.Throws<Exception>(() => order.Validate()).Message);
        }

        [Fact]
        public void Status_validate_normalises_and_checks_timed_events()
        {
            var status = new StatusModel { Event = "staging", Action = "", DateTime = DateTime.Now.AddHours(1) };
            // A staging event may be dated in the future, and its name is capitalised.
            status.Validate();
            Assert.Equal("Staging", status.Event);

            status = new StatusModel { Event = "pickup", ContainerNo = "csqu3054383", DateTime = DateTime.Now.AddHours(1) };
            // A pickup may not be dated in the future.
            Assert.Equal("Event Date & Time cannot be future value", Assert.Throws<Exception>(() => status.Validate()).Message);
            status = new StatusModel { Event = "pickup", ContainerNo = "csqu3054383", DateTime = DateTime.Now.AddHours(-1), TruckId = "t" };
            // With a past date, a one-character TruckId breaks the 2–10 length rule.
            Assert.Equal("TruckId must be 2-10 chars", Assert.Throws<Exception>(() => status.Validate()).Message);
        }
    }
}
