/*
 * Generates a display name for a gallery item that does not clash with existing items sharing the
 * same SID. The base name comes from the component's site name, or from the joined site names of a
 * component collection. If the base name is taken, copy suffixes are tried in order.
 */
namespace DevExpress.XtraReports.Design.ReportGallery {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Linq;
	using DevExpress.XtraReports.ReportGallery;

	class NameCreationService {
		IEnumerable<GalleryItem> items;
		public NameCreationService(IEnumerable<GalleryItem> items) {
			this.items = items;
		}
		public string GetDisplayName(object component, string sid) {
			var name = GetName(GetPrimaryComponent(component));
			return GetDisplayName(name, sid);
		}
		/// <summary>
		/// For example, if "Report1" and "Report1 - Copy" already exist for this SID, the result is
		/// "Report1 - Copy (2)". Numbering starts at 2 and increases until a free name is found.
		/// </summary>
		public string GetDisplayName(string name, string sid) {
			if(IsValidName(sid, name))
				return name;
			var nameCopy = name + " - Copy";
			if(IsValidName(sid, nameCopy))
				return nameCopy;
			for(var counter = 2;; counter++) {
				nameCopy = String.Format("{0} - Copy ({1})", name, counter);
				if(IsValidName(sid, nameCopy))
					return nameCopy;
			}
		}
		/// <summary>
		/// Falls back to "Unknown" when neither the component nor any component in a collection has
		/// a site with a non-empty name. Names from a collection are joined by commas, as in "a,b".
		/// </summary>
		static string GetName(object component) {
			if(component is IComponent) {
				var site = ((IComponent)component).Site;
				if(site != null && !string.IsNullOrEmpty(site.Name))
					return site.Name;
			}
			string name = null;
			var multyComponent = component as IEnumerable;
			if(multyComponent != null) {
				foreach(var multySite in multyComponent.OfType<IComponent>()) {
					var site = multySite.Site;
					if(site != null && !string.IsNullOrEmpty(site.Name)) {
						if(string.IsNullOrEmpty(name))
							name = site.Name;
						else
							name += "," + site.Name;
					}
				}
			}
			if(string.IsNullOrEmpty(name))
				return "Unknown";
			return name;
		}
		/// <summary>
		/// Names count as taken only within the same SID, so identical display names are allowed
		/// under different SIDs.
		/// </summary>
		bool IsValidName(string sid, string name) {
			foreach(var item in items)
				if(item.SID == sid && item.DisplayName == name)
					return false;
			return true;
		}
		/// <summary>
		/// Unwraps an enumerable that holds exactly one element; any other input is returned
		/// unchanged.
		/// </summary>
		static object GetPrimaryComponent(object component) {
			var componentList = component as IEnumerable;
			if(componentList != null) {
				var list = new List<object>(componentList.Cast<object>());
				if(list.Count == 1)
					return list[0];
			}
			return component;
		}
	}
}
