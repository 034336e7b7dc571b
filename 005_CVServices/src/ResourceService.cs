/*
 * Stores and converts a user's resource color. Colors live in the resource record as OLE integers,
 * GetAvailableColors offers five fixed choices, and the two converters map between Color and that
 * integer form.
 */
using System.Collections.Generic;
using System.Drawing;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ResourceService : IResourceService
    {
        private readonly ResourceDataProvider _resourceDataProvider;

        public ResourceService()
        {
            _resourceDataProvider = new ResourceDataProvider();
        }

        public override int GetResourceColor(int userId)
        {
            // Defaults to 0 when the user has no resource record, and ConvertIntToColor turns 0
            // into black.
            var color = 0;
            var resource = _resourceDataProvider.GetByUsuarioId(userId);
            if (resource != null) color = resource.Color;
            return color;
        }

        public override void SetResourceColor(int userId, int color)
        {
            var resource = _resourceDataProvider.GetByUsuarioId(userId);
            // A user without a resource record is skipped, and no record is created.
            if (resource == null) return;
            resource.Color = color;
            _resourceDataProvider.Save(resource);
        }

        public override List<Color> GetAvailableColors()
        {
            return new List<Color>
            {
                Color.CornflowerBlue,
                Color.Crimson,
                Color.DarkCyan,
                Color.DarkSeaGreen,
                Color.LightBlue
            };
        }

        public override int ConvertColorToInt(Color color)
        {
            // Rebuilds the color from its KnownColor before ColorTranslator.ToOle. For example,
            // CornflowerBlue (R100, G149, B237) becomes 0xED9564, which is 15570276.
            var ex = Color.FromKnownColor(color.ToKnownColor());
            var intColor = ColorTranslator.ToOle(ex);
            return intColor;
        }

        public override Color ConvertIntToColor(int colorId)
        {
            return ColorTranslator.FromOle(colorId);
        }
    }
}
