// TEMPORARY: the pages the app opens that are not written yet, as bare classes with the constructors their
// callers use, so that the callers compile. Each area helper replaces its lines here with the real page.
using System.Collections.Generic;
using EvnoTro.Models;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace EvnoTro.LGC { public class PendingReceiving_Loading : ContentPage { public PendingReceiving_Loading(string menuId) { } } }
namespace EvnoTro.WMS_Screen { public class PalletMovement : ContentPage { public PalletMovement(ListItems item) { } } }
namespace EvnoTro.WMS_Screen { public class CycleCountEntry : ContentPage { public CycleCountEntry(ListItems item, string location) { } } }
// Pages of the first commit that are out of the build for now (Haulage.csproj "Not yet in the build").
namespace EvnoTro.WMS_Screen { public class Putaway : ContentPage { public Putaway() { } } }
namespace EvnoTro.WMS_Screen { public class MSCSPickingVerification : ContentPage { public MSCSPickingVerification(ListItems item) { } } }
namespace EvnoTro.WMS_Screen { public class CycleCountProduct : ContentPage { public CycleCountProduct(ListItems item, EvnoTro.Models.Warehouse.clsWhsHeader header) { } } }
namespace EvnoTro.WMS_Screen { public class WavePlan : ContentPage { public WavePlan(ListItems item) { } } }
namespace EvnoTro.WMS_Screen { public class StuffingDetails : ContentPage { public StuffingDetails(List<clsCaptionValue> details, string id, string linkId, string orderNo, string jobNo) { } } }
