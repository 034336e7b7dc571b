/*
 * Abstract service for Resource entities that declares a per-user color stored as an int and the
 * list of offered colors. It also declares conversions between System.Drawing.Color and that int
 * form.
 */
using System.Collections.Generic;
using System.Drawing;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IResourceService : ServiceBase<Resource, ResourceDataProvider>
    {
        public abstract int GetResourceColor(int userId);
        public abstract void SetResourceColor(int userId, int color);
        public abstract List<Color> GetAvailableColors();
        public abstract int ConvertColorToInt(Color color);
        public abstract Color ConvertIntToColor(int colorId);
    }
}
