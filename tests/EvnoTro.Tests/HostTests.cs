/*
 * Checks that Start fetches the menu download, that a menu row opens its list page, and that back
 * returns to the main menu.
 */
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    [Collection("phone")]
    public class HostTests
    {
        [Fact]
        public void Start_shows_the_menu_a_row_opens_its_list_and_back_returns()
        {
            using var phone = new PhoneHost(TestData.Folder());
            Assert.Contains("[backend] GET Download/Menu", phone.Start());
            // Row 7 is the Job List entry, which shows its pending count from the sample download.
            Assert.Contains("7. Job List | Pending: 2", phone.Run("show"));
            phone.Run("row 7");
            Assert.Contains("== Job List", phone.Run("show"));
            phone.Run("back");
            Assert.StartsWith("== Main Menu", phone.Run("show"));
        }
    }
}
