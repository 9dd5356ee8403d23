using EvnoTro.Models;

namespace EvnoTro
{
    /// <summary>
    /// The run sheet that the menu's RunSheet (haulage apps) and TicketHistory open: RunSheet2, which
    /// loads the haulage or trucking history as the app id says.
    /// </summary>
    public class RunSheet : RunSheet2
    {
        public RunSheet(ListItems item) : base(item)
        {
        }
    }
}
