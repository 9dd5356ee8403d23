// TEMPORARY: the pages the app opens that are not written yet, as bare classes with the constructors their
// callers use, so that the callers compile. Each area helper replaces its lines here with the real page.
using System.Collections.Generic;
using EvnoTro.Models;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

// Pages of the first commit that are out of the build for now (Haulage.csproj "Not yet in the build").
