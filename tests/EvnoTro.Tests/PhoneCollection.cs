// Tests that drive the Host share one phone: Xamarin.Forms' state is static, so they run one at a time.
using Xunit;

namespace EvnoTro.Tests
{
    [CollectionDefinition("phone", DisableParallelization = true)]
    public class PhoneCollection { }
}
