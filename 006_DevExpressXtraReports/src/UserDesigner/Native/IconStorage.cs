/*
 * Caches icon images per pair of component type and image size. Entries are either set directly
 * through AddIconImage, which overwrites, or created by IconImageProvider on the first
 * GetIconImage miss. The key ignores isSvgAllowed, so whichever call fills an entry first decides
 * its image for all later calls.
 */
using DevExpress.XtraReports.Design;
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Dictionary key. As a struct with no Equals override, it compares both fields by value, so
	/// equal type and size find the same entry.
	/// </summary>
	struct IconImageInfo {
		Type type;
		ImageSize imageSize;
		public IconImageInfo(Type type, ImageSize imageSize) {
			this.type = type;
			this.imageSize = imageSize;
		}
	}
	public class IconStorage {
		Dictionary<IconImageInfo, IconImage> icons = new Dictionary<IconImageInfo, IconImage>();
		public void AddIconImage(Type type, ImageSize imageSize, IconImage iconImage) {
			IconImageInfo key = new IconImageInfo(type, imageSize);
			icons[key] = iconImage;
		}
		public IconImage GetIconImage(Type type, ImageSize imageSize) {
			return GetIconImage(type, imageSize, true);
		}
		public IconImage GetIconImage(Type type, ImageSize imageSize, bool isSvgAllowed) {
			IconImageInfo key = new IconImageInfo(type, imageSize);
			IconImage result;
			if(icons.TryGetValue(key, out result)) {
				return result;
			}
			result = IconImageProvider.GetIconImage(type, imageSize, isSvgAllowed);
			icons.Add(key, result);
			return result;
		}
	}
}
