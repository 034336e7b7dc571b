/*
 * Supplies the window icon for the product edition. The first read takes the default icon and
 * swaps in Resources.ELIcon256 when the product name is ExpedienteLite. Later reads return the
 * stored icon.
 */
using System.Drawing;
using CV.Interface.Properties;
using CV.Core.Services.Branding;

namespace CV.Interface.Services
{
    public static class BrandingService
    {
        private static Icon _icon;
        private static readonly object BatonIcon = new object();

        public static Icon Icon
        {
            get
            {
                if (_icon == null)
                {
                    lock (BatonIcon)
                    {
                        _icon = Resources.cvIcon;
                        if (StealthBrandingService.ProductName == StealthBrandingService.Product.ExpedienteLite)
                        {
                            _icon = Resources.ELIcon256;
                        }
                    }
                }
                return _icon;
            }
        }
    }
}
