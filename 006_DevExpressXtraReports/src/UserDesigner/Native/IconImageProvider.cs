/*
 * Resolves the toolbox icon for a type, as SVG or bitmap, from its toolbox image attributes at a
 * requested size. GetIconImage dispatches to a per-size method, and each one tries the attributes
 * in its own preference order before falling back to XRControl's icon. Types that derive from
 * XRControl but are declared outside XRControl's assembly are handled differently. For them, only
 * attributes declared on the classes between the type and its first ancestor from that assembly
 * count, and if there are none the search restarts from that ancestor. The FromXxxAttribute
 * helpers read the chosen attribute through TypeDescriptor and wrap its stream or image in an
 * IconImage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	static class IconImageProvider {
		/// <summary>
		/// Only the three listed sizes are handled; any other ImageSize value reaches the throw
		/// below.
		/// </summary>
		public static IconImage GetIconImage(Type type, ImageSize imageSize, bool isSvgAllowed) {
			switch(imageSize) {
				case ImageSize.Size16 :
					return GetIconImage16(type, isSvgAllowed);
				case ImageSize.Size24 :
					return GetIconImage24(type, isSvgAllowed);
				case ImageSize.Size32 :
					return GetIconImage32(type, isSvgAllowed);
			}
			throw new Exception(@"Image Size");
		}
		/// <summary>
		/// Preference for 32 px is SVG (when allowed), then 32, then 24, then the plain
		/// ToolboxBitmapAttribute. Non-XRControl types and XRControl types from XRControl's own
		/// assembly use inherited attribute lookup. Example: for MyLabel : MyBaseLabel : XRLabel
		/// from another assembly, the else branch checks only MyLabel and MyBaseLabel, and if
		/// neither declares an attribute it recurses with XRLabel.
		/// </summary>
		static IconImage GetIconImage32(Type type, bool isSvgAllowed) {
			var isType = typeof(XRControl).IsAssignableFrom(type);
			var isXrControlType = isType && type.Assembly == typeof(XRControl).Assembly;
			if(!isType || isXrControlType) {
				if(isSvgAllowed && HasAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);
			}
			else {
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);

				return GetIconImage32(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}

			// When no listed attribute matched, the icon of XRControl itself is used.
			return GetIconImage32(typeof(XRControl), isSvgAllowed);
		}
		/// <summary>
		/// Works like GetIconImage32 but tries the 24 px bitmap before the 32 px one.
		/// </summary>
		static IconImage GetIconImage24(Type type, bool isSvgAllowed) {
			var isType = typeof(XRControl).IsAssignableFrom(type);
			var isXrControlType = isType && type.Assembly == typeof(XRControl).Assembly;
			if(!isType || isXrControlType) {
				if(isSvgAllowed && HasAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);
			}
			else {
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);

				return GetIconImage24(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}

			return GetIconImage24(typeof(XRControl), isSvgAllowed);
		}
		/// <summary>
		/// For 16 px the plain ToolboxBitmapAttribute comes right after SVG, ahead of the 32 and 24
		/// px bitmaps.
		/// </summary>
		static IconImage GetIconImage16(Type type, bool isSvgAllowed) {
			var isType = typeof(XRControl).IsAssignableFrom(type);
			var isXrControlType = isType && type.Assembly == typeof(XRControl).Assembly;
			if(!isType || isXrControlType) {
				if(isSvgAllowed && HasAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);
			}
			else {
				if(isSvgAllowed && HasSubclassAttribute(type, typeof(ToolboxSvgImageAttribute))) return GetIconImageFromSvgImageAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmapAttribute))) return GetIconImageFromBitmapAttribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap32Attribute))) return GetIconImageFromBitmap32Attribute(type);
				if(HasSubclassAttribute(type, typeof(ToolboxBitmap24Attribute))) return GetIconImageFromBitmap24Attribute(type);

				return GetIconImage16(GetXRControlTypeFromSubclass(type), isSvgAllowed);
			}
			return GetIconImage16(typeof(XRControl), isSvgAllowed);
		}
		static IconImage GetIconImageFromSvgImageAttribute(Type type) {
			// TypeDescriptor also reports inherited attributes, so an attribute that
			// HasSubclassAttribute found on a base class is read here through the derived type.
			var attr = (ToolboxSvgImageAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxSvgImageAttribute)];
			return new IconImage(SvgImage.FromStream(attr.GetStream()));
		}
		static IconImage GetIconImageFromBitmapAttribute(Type type) {
			var attr = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)];
			// Component carries a default ToolboxBitmapAttribute that TypeDescriptor reports for
			// types declaring none; when attr is that same instance, XRControl's bitmap is used
			// instead.
			var baseAttr = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(Component))[typeof(ToolboxBitmapAttribute)];
			if(!object.ReferenceEquals(attr, baseAttr))
				return new IconImage(attr.GetImage(type, false));
			return GetIconImageFromBitmapAttribute(typeof(XRControl));
		}
		static IconImage GetIconImageFromBitmap32Attribute(Type type) {
			var attr = (ToolboxBitmap32Attribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmap32Attribute)];
			return new IconImage(ImageTool.ImageFromStream(attr.GetStream()));
		}
		static IconImage GetIconImageFromBitmap24Attribute(Type type) {
			var attr = (ToolboxBitmap24Attribute)TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmap24Attribute)];
			return new IconImage(ImageTool.ImageFromStream(attr.GetStream()));
		}
		static Type GetXRControlTypeFromSubclass(Type type) {
			// Starts from the base type, not the type itself, and climbs until it reaches a class
			// from XRControl's assembly, which it returns.
			var baseType = type.BaseType;
			while(baseType.Assembly != typeof(XRControl).Assembly)
				baseType = baseType.BaseType;
			return baseType;
		}
		static bool HasAttribute(Type type, Type attributeType) {
			return HasAttribute(type, attributeType, true);
		}
		static bool HasAttribute(Type type, Type attributeType, bool inherit) {
			// inherit chooses whether base-class declarations count; the two-argument overload
			// passes true.
			return type.GetCustomAttributes(attributeType, inherit).Length != 0;
		}
		static bool HasSubclassAttribute(Type type, Type attributeType) {
			// Checks the type and each ancestor below the first one from XRControl's assembly,
			// looking only at attributes each class declares itself; that ancestor and everything
			// above it are excluded.
			var baseType = type.BaseType;
			bool result = HasAttribute(type, attributeType, false);
			while(baseType.Assembly != typeof(XRControl).Assembly) {
				result |= HasAttribute(baseType, attributeType, false);
				baseType = baseType.BaseType;
			}
			return result;
		}
	}
}
