/*
 * Exposes a report control's expression bindings in a property grid as expandable nodes grouped
 * under events, and supplies a drop-down editor for picking a field.
 * ExpressionPropertyProviderBase.CreateInstance picks a provider by binding mode. In Expressions
 * mode the properties bound for BeforePrint are listed straight under the control. In
 * ExpressionsAdvanced mode there is first one root node per event, and expanding a root lists that
 * event's properties. Both build ReflectExpressionPropertyDescriptor items whose browsable dotted
 * paths drive deeper expansion through GetChildProperties, with siblings ordered by position, then
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Native;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Expressions {
	static class ExpressionPropertyDescriptorHelper {
		/// <summary>
		/// Tries three sources in turn and returns the first expression descriptor found, or null:
		/// a direct cast, the first expression descriptor inside an enumerable descriptor, then the
		/// first entry of the WinForms grid's merged multi-selection descriptor.
		/// </summary>
		public static ExpressionPropertyDescriptor GetExpressionPropertyDescriptor(PropertyDescriptor property) {
			return property as ExpressionPropertyDescriptor ??
				   GetFirstFromEnumerable(property as IEnumerable<PropertyDescriptor>) ??
				   WinFormsPropertyGridMergePropertyDescriptorAccessor.GetFirstDescriptor(property) as ExpressionPropertyDescriptor;
		}
		/// <summary>
		/// Returning null on null input lets the caller's ?? chain move on to the next source.
		/// </summary>
		static ExpressionPropertyDescriptor GetFirstFromEnumerable(IEnumerable<PropertyDescriptor> properties) {
			return properties == null ? null : properties.OfType<ExpressionPropertyDescriptor>().FirstOrDefault();
		}
	}
	/// <summary>
	/// Reaches the property grid's internal merged descriptor type through reflection, because that
	/// type cannot be referenced at compile time.
	/// </summary>
	static class WinFormsPropertyGridMergePropertyDescriptorAccessor {
		static readonly PropertyInfo itemProperty;
		public static Type PropertyDescriptorType { get; private set; }
		static WinFormsPropertyGridMergePropertyDescriptorAccessor() {
			// With throwOnError false, a missing type yields null instead of an exception.
			// GetFirstDescriptor then always returns null.
			PropertyDescriptorType = Type.GetType("System.Windows.Forms.PropertyGridInternal.MergePropertyDescriptor, " + typeof(Control).Assembly.FullName, false);
			if(PropertyDescriptorType != null) {
				// Item is the indexer of the merged descriptor. GetFirstDescriptor reads index 0,
				// the descriptor of the first selected object.
				itemProperty = PropertyDescriptorType.GetProperty("Item");
			}
		}
		public static PropertyDescriptor GetFirstDescriptor(PropertyDescriptor property) {
			// The exact runtime type must match, so subclasses are not unwrapped.
			if(PropertyDescriptorType != null && itemProperty != null && property.GetType() == PropertyDescriptorType) {
				return (PropertyDescriptor)itemProperty.GetValue(property, new object[] { 0 });
			}
			return null;
		}
	}
	public class PopupExpressionValueEditor : UITypeEditor {
		/// <summary>
		/// One picker is kept per editor instance and reused across edits. A new one is created
		/// only when none exists or the old one was disposed.
		/// </summary>
		PopupFieldNamePicker picker;
		public override bool IsDropDownResizable { get { return true; } }
		/// <summary>
		/// A drop-down is offered only when the grid gives a concrete instance; otherwise the base
		/// style applies.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
		/// <summary>
		/// Reads the current expression and preselects a matching field in the picker. If the user
		/// chooses a field, the expression is rewritten; otherwise the incoming value is returned
		/// unchanged.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XtraReportBase report = GetReport(context);
			// Without a report or a service provider there is nowhere to show the picker, so the
			// value passes through.
			if(report == null || provider == null) {
				return value;
			}
			if(picker == null || picker.IsDisposed) picker = new PopupFieldNamePicker();
			CriteriaNameExtractor extractor = new CriteriaNameExtractor((string)value);
			string[] columnNames = extractor.GetColumnNames();
			string[] paramsNames = extractor.GetParameterNames();
			IDataBindingService dataBindingService = provider.GetService<IDataBindingService>();
			IWindowsFormsEditorService editorService = provider.GetService<IWindowsFormsEditorService>();
			DesignBinding selectedBinding;
			// The preselection prefers the first referenced column, bound to the report's
			// effective data source under its DataMember. Next comes the first parameter, bound to
			// the root report's parameters source. If neither exists, or there is no root report,
			// nothing is preselected.
			if(columnNames.Length == 0) {
				if(paramsNames.Length == 0 || report.RootReport == null) selectedBinding = DesignBinding.Null;
				else {
					selectedBinding = new DesignBinding(report.RootReport.ParametersDataSource, paramsNames[0]);
				}
			} else selectedBinding = new DesignBinding(report.GetEffectiveDataSource(), BindingHelper.JoinStrings(".", report.DataMember, columnNames[0]));
			Collection<Pair<Object, String>> pairs = GetDataSourceDataMemberPairs(report, dataBindingService.Mode);
			picker.Start(pairs, provider, selectedBinding);
			editorService.DropDownControl(picker);
			// The value changes only after an explicit pick. A pick that yields an empty
			// expression clears the value to string.Empty rather than null.
			if(picker.FieldNameSelected) {
				string expression = picker.EndFieldNamePicker();
				value = !string.IsNullOrEmpty(expression) ? ExpressionBindingHelper.NormalizeDataMember(expression, report.DataMember) : string.Empty;
			}
			return value;
		}
		/// <summary>
		/// The picker always gets the report's effective data source first. Its DataMember is used
		/// only in Expressions mode; any other mode uses an empty member. The parameters source is
		/// added only when the root report has at least one parameter.
		/// </summary>
		Collection<Pair<Object, String>> GetDataSourceDataMemberPairs(XtraReportBase report, DataBindingMode dataBindingMode) {
			Collection<Pair<Object, String>> pairs = new Collection<Pair<Object, String>>();
			pairs.Add(new Pair<Object, String>(report.GetEffectiveDataSource(), dataBindingMode == DataBindingMode.Expressions ? report.DataMember : string.Empty));
			if(report.RootReport != null && report.RootReport.Parameters.Count > 0) {
				pairs.Add(new Pair<Object, String>(report.RootReport.ParametersDataSource, String.Empty));
			}
			return pairs;
		}
		static XRControl GetControl(ITypeDescriptorContext context) { ;
			// Accepts a control given directly as the instance, or one reached through
			// DXObjectWrapper.
			return context.Instance as XRControl ?? DXObjectWrapper.GetInstance(context) as XRControl;
		}
		static XtraReportBase GetReport(ITypeDescriptorContext context) {
			XRControl control = GetControl(context);
			return control == null ? null : control.Report;
		}
	}
	/// <summary>
	/// Single-level provider: a control's node lists its BeforePrint bindings directly, and nested
	/// nodes expand through their descriptor's child paths.
	/// </summary>
	class ExpressionPropertyProvider : ExpressionPropertyProviderBase {
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object component) {
			// The instance must be a control, a string, or an array of controls from one report;
			// anything else gets no properties.
			if(context == null || !IsValidContextInstance(context.Instance)) return PropertyDescriptorCollection.Empty;
			if(component is XRControl) {
				// Only BeforePrint is offered in this mode, so every listed property is one bound
				// to that event.
				const string BeforePrintName = "BeforePrint";
				PropertyDescriptor[] overridableProperties = GetBindableProperties(component, BeforePrintName);
				ReflectExpressionPropertyDescriptor[] properties = GetExpressionProperties((XRControl)component, overridableProperties, BeforePrintName);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			// A non-control component means a nested node is being expanded. Its descriptor may be
			// wrapped, so the helper unwraps it first.
			ReflectExpressionPropertyDescriptor propertyDescriptor = ExpressionPropertyDescriptorHelper.GetExpressionPropertyDescriptor(context.PropertyDescriptor) as ReflectExpressionPropertyDescriptor;
			if(propertyDescriptor != null) {
				ReflectExpressionPropertyDescriptor[] properties = GetChildProperties(propertyDescriptor);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			return PropertyDescriptorCollection.Empty;
		}
		static bool IsValidContextInstance(object instance) {
			return instance is XRControl || instance is string || HasSameReport(instance as Array);
		}
		/// <summary>
		/// Returns false for null, for any non-control element, or for controls from different
		/// reports. An empty array returns true because the loop never runs. For example, two
		/// labels from one report give true; adding a control from another report gives false.
		/// </summary>
		static bool HasSameReport(Array components) {
			if(components == null) return false;
			var commonReport = default(XtraReportBase);
			foreach(var component in components) {
				var control = component as XRControl;
				if(control == null) return false;
				if(commonReport == null)
					commonReport = control.Report;
				else if(!ReferenceEquals(commonReport, control.Report))
					return false;
			}
			return true;
		}
	}
	/// <summary>
	/// Three-level provider: a control lists event root nodes, a root node lists that event's
	/// bindable properties, and deeper nodes expand through child paths. The protected virtual
	/// hooks let subclasses change how the context is read.
	/// </summary>
	class ExpressionPropertyProviderAdvanced : ExpressionPropertyProviderBase {
		public sealed override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object component) {
			if(context == null || !IsValidContextInstance(context.Instance)) return PropertyDescriptorCollection.Empty;
			if(component is XRControl) {
				return new PropertyDescriptorCollection(GetRootProperties(component.GetType()));
			}
			XRControl control = GetControl(context, component);
			// When a root node is expanded, that node's name is the event name used to pick the
			// properties.
			if(control != null && IsRootProperty(context, component)) {
				string eventName = context.PropertyDescriptor.Name;
				PropertyDescriptor[] overridableProperties = GetBindableProperties(control, eventName);
				ReflectExpressionPropertyDescriptor[] properties = GetExpressionProperties(control, overridableProperties, eventName);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			ReflectExpressionPropertyDescriptor propertyDescriptor = GetReflectExpressionPropertyDescriptor(context, component);
			if(propertyDescriptor != null) {
				ReflectExpressionPropertyDescriptor[] properties = GetChildProperties(propertyDescriptor);
				return new PropertyDescriptorCollection(properties).Sort(GetSortedNames(properties));
			}
			return PropertyDescriptorCollection.Empty;
		}
		protected virtual bool IsValidContextInstance(object instance) {
			return instance is XRControl || instance is string;
		}
		/// <summary>
		/// Hook for subclasses. Here only a control given directly as the context instance counts.
		/// </summary>
		protected virtual XRControl GetControl(ITypeDescriptorContext context, Object component) {
			return context.Instance as XRControl;;
		}
		/// <summary>
		/// Hook for subclasses. Here only a RootExpressionPropertyDescriptor marks a root node.
		/// </summary>
		protected virtual bool IsRootProperty(ITypeDescriptorContext context, object component) {
			return context.PropertyDescriptor is RootExpressionPropertyDescriptor;
		}
		protected virtual ReflectExpressionPropertyDescriptor GetReflectExpressionPropertyDescriptor(ITypeDescriptorContext context, Object component) {
			return context.PropertyDescriptor as ReflectExpressionPropertyDescriptor;
		}
	}
	public abstract class ExpressionPropertyProviderBase {
		public abstract PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object component);
		/// <summary>
		/// Any mode other than the two expression modes throws ArgumentOutOfRangeException.
		/// </summary>
		public static ExpressionPropertyProviderBase CreateInstance(DataBindingMode mode) {
			switch(mode) {
				case DataBindingMode.Expressions:
					return new ExpressionPropertyProvider();
				case DataBindingMode.ExpressionsAdvanced:
					return new ExpressionPropertyProviderAdvanced();
				default:
					throw new ArgumentOutOfRangeException("mode", string.Format("Mode '{0}' is not supported", mode));
			}
		}
		/// <summary>
		/// Orders names by Position, then by name with the default string comparer. For example,
		/// Visible(2), Text(1) and BackColor(1) give BackColor, Text, Visible. The result feeds
		/// PropertyDescriptorCollection.Sort.
		/// </summary>
		protected string[] GetSortedNames(IEnumerable<ReflectExpressionPropertyDescriptor> props) {
			List<ReflectExpressionPropertyDescriptor> properties = new List<ReflectExpressionPropertyDescriptor>(props);
			properties.Sort((propX, propY) => {
				int result = Comparer<int>.Default.Compare(propX.Position, propY.Position);
				if(result == 0)
					return Comparer<string>.Default.Compare(propX.Name, propY.Name);
				return result;
			});
			return properties.Select((prop) => prop.Name).ToArray();
		}
		/// <summary>
		/// Makes one expandable root per event name found in the descriptions of browsable,
		/// bindable properties. An event shared by several properties is added once, in order of
		/// first appearance.
		/// </summary>
		protected RootExpressionPropertyDescriptor[] GetRootProperties(Type controlType) {
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(controlType, new Attribute[] { BrowsableAttribute.Yes });
			var result = new List<RootExpressionPropertyDescriptor>(props.Count);
			foreach(PropertyDescriptor prop in props) {
				ExpressionBindingDescription descr;
				if(!prop.IsBrowsable || !TryGetDescription(controlType, prop.Name, out descr) || !descr.Bindable) continue;
				foreach(string name in descr.EventNames) {
					if(result.Any((rootProp => string.Equals(rootProp.Name, name))))
						continue;
					var item = new RootExpressionPropertyDescriptor(name, new Attribute[] {
						new TypeConverterAttribute(typeof(ExpandableConverter))
					});
					result.Add(item);
				}
			}
			return result.ToArray();
		}
		static bool TryGetDescription(Type componentType, string propertyName, out ExpressionBindingDescription descr) {
			return ExpressionBindingDescriptor.TryGetPropertyDescription(componentType, propertyName, out descr);
		}
		/// <summary>
		/// Keeps the component's properties whose description is bindable and lists the given
		/// event; properties without a description are skipped.
		/// </summary>
		protected PropertyDescriptor[] GetBindableProperties(object component, string eventName) {
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(component.GetType());
			var result = new List<PropertyDescriptor>(props.Count);
			foreach(PropertyDescriptor prop in props) {
				ExpressionBindingDescription descr;
				if(!TryGetDescription(component.GetType(), prop.Name, out descr) || !descr.Bindable || !descr.EventNames.Contains(eventName)) continue;
				result.Add(prop);
			}
			return result.ToArray();
		}
		/// <summary>
		/// Properties with a ScopeName are held back and grouped by scope. Each other property
		/// becomes a node that expands if its description has sub-paths, and otherwise gets an
		/// expression editor. Scope groups are appended next, then an EventArgs node if the event
		/// has bindable arguments.
		/// </summary>
		protected ReflectExpressionPropertyDescriptor[] GetExpressionProperties(XRControl component, PropertyDescriptor[] sourceProps, string eventName) {
			var result = new List<ReflectExpressionPropertyDescriptor>(sourceProps.Length);
			var nodes = new Dictionary<string, IList<PropertyDescriptor>>();
			var attributesBase = new Attribute[] { BrowsableAttribute.Yes, 
					new DefaultValueAttribute(string.Empty),
					new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden) };
			foreach(PropertyDescriptor prop in sourceProps) {
				ExpressionBindingDescription descr;
				if(!TryGetDescription(component.GetType(), prop.Name, out descr)) continue;
				if(!string.IsNullOrEmpty(descr.ScopeName)) {
					IList<PropertyDescriptor> children;
					if(!nodes.TryGetValue(descr.ScopeName, out children)) {
						children = new List<PropertyDescriptor>();
						nodes[descr.ScopeName] = children;
					}
					children.Add(prop);
					continue;
				}
				// The display name is carried over so the node reads like the original property.
				var attrs = new List<Attribute>(attributesBase) { 
						new DisplayNameAttribute(prop.DisplayName),
				};
				var bProps = GetBrowsableProperties(descr, prop.Name);
				if(bProps.Length != 0) {
					attrs.Add(new TypeConverterAttribute(typeof(ExpandableConverter)));
				} else {
					attrs.Add(new TypeConverterAttribute(typeof(ExpressionPropertyTypeConverter)));
					attrs.Add(CreateEditorAttribute(component, prop));
				}
				var item = new ReflectExpressionPropertyDescriptor(eventName, prop.Name, attrs.ToArray(), component, bProps);
				item.Position = descr.Position;
				result.Add(item);
			}
			foreach(var @group in GetExpressionProperties(component, nodes, eventName)) {
				result.Add(@group);
			}
			// The lookup yields null when the component has no such event;
			// TryGetEventArgsPropertyDescriptor treats null as no EventArgs node.
			EventDescriptor ed = TypeDescriptor.GetEvents(component)[eventName];
			ReflectExpressionPropertyDescriptor eventArgsItem;
			if(TryGetEventArgsPropertyDescriptor(component, ed, out eventArgsItem)) {
				result.Add(eventArgsItem);
			}
			return result.ToArray();
		}
		/// <summary>
		/// A label's Text gets the text expression editor; every other property gets the general
		/// expression value editor.
		/// </summary>
		EditorAttribute CreateEditorAttribute(XRControl component, PropertyDescriptor pd) {
			return component is XRLabel && pd.Name == "Text" ?
				new EditorAttribute(typeof(TextExpressionEditor), typeof(UITypeEditor)) :
				new EditorAttribute(typeof(ExpressionValueEditor), typeof(UITypeEditor));
		}
		/// <summary>
		/// Prefixes each bindable sub-property with the property name. For example, Font with Name
		/// and Size gives Font.Name and Font.Size.
		/// </summary>
		static string[] GetBrowsableProperties(ExpressionBindingDescription descr, string propName) {
			return descr.BindableProperties
				.Select(item => String.Join(".", propName, item))
				.Where(item => item.StartsWith(propName + "."))
				.ToArray();
		}
		/// <summary>
		/// Builds an EventArgs node only when the event has a description with at least one
		/// bindable property. Its paths are prefixed with EventArgs, and it takes the event
		/// description's position.
		/// </summary>
		bool TryGetEventArgsPropertyDescriptor(XRControl component, EventDescriptor eventDescriptor, out ReflectExpressionPropertyDescriptor property) {
			ExpressionBindingDescription descr;
			if(eventDescriptor != null && TryGetDescription(component.GetType(), eventDescriptor.Name, out descr) && descr.BindableProperties.Length != 0) {
				var bProps = GetBrowsableProperties(descr, "EventArgs");
				var attrs = new Attribute[] {
					BrowsableAttribute.Yes,
					new DefaultValueAttribute(string.Empty),
					new TypeConverterAttribute(typeof(ExpandableConverter))
				};
				property = new ReflectExpressionPropertyDescriptor(eventDescriptor.Name, "EventArgs", attrs, component, bProps);
				property.Position = descr.Position;
				return true;
			}
			property = null;
			return false;
		}
		/// <summary>
		/// Makes one descriptor per scope, passing the scope name with an empty property path. Its
		/// paths list each member's name followed by that member's dotted sub-paths. Its position
		/// is the smallest member position. For example, members A (position 5, sub-property X) and
		/// B (position 3) give position 3 and paths A, A.X, B. If no member resolves, the position
		/// stays int.MaxValue.
		/// </summary>
		ReflectExpressionPropertyDescriptor[] GetExpressionProperties(XRControl component, IDictionary<string, IList<PropertyDescriptor>> nodes, string eventName) {
			var result = new List<ReflectExpressionPropertyDescriptor>(nodes.Count);
			var attributesBase = new Attribute[] { BrowsableAttribute.Yes,
					new DefaultValueAttribute(string.Empty),
					new TypeConverterAttribute(typeof(ExpandableConverter))};
			foreach(var kvp in nodes) {
				var props = new List<string>();
				int position = int.MaxValue;
				foreach(var prop in kvp.Value) {
					ExpressionBindingDescription descr;
					if(TryGetDescription(component.GetType(), prop.Name, out descr)) {
						position = Math.Min(position, descr.Position);
						IEnumerable<string> bProps = descr.BindableProperties
							.Select(item => String.Join(".", prop.Name, item));
						props.Add(prop.Name);
						props.AddRange(bProps);
					}
				}
				var descriptor = new ReflectExpressionPropertyDescriptor(eventName, "", kvp.Key, attributesBase, component, props.ToArray());
				descriptor.Position = position;
				result.Add(descriptor);
			}
			return result.ToArray();
		}
		static bool TryGetAttribute<T>(MemberDescriptor md, out T attr) where T : Attribute {
			attr = md.Attributes[typeof(T)] as T;
			return attr != null;
		}
		/// <summary>
		/// The lazy enumeration is materialized so the caller can both sort and wrap the result.
		/// </summary>
		protected ReflectExpressionPropertyDescriptor[] GetChildProperties(ReflectExpressionPropertyDescriptor source) {
			return EnumChildProperties(source).ToArray();
		}
		/// <summary>
		/// Yields one descriptor per child path of the source. The display name comes from the
		/// resolved property's DisplayNameAttribute, and the position from its binding description
		/// when one exists. Otherwise the position is the child's index among all children; the
		/// third child without a description gets 2.
		/// </summary>
		IEnumerable<ReflectExpressionPropertyDescriptor> EnumChildProperties(ReflectExpressionPropertyDescriptor source) {
			var defaultPosition = 0;
			foreach(string propertyPath in source.GetChildPropertyNames()) {
				string displayName = string.Empty;
				int position = -1;
				PropertyDescriptor pd;
				source.TryGetProperty(propertyPath, out pd);
				if(pd != null) {
					DisplayNameAttribute da;
					if(TryGetAttribute(pd, out da)) {
						displayName = da.DisplayName;
					}
					ExpressionBindingDescription descr;
					if(TryGetDescription(source.Instance.GetType(), pd.Name, out descr)) {
						position = descr.Position;
					}
				}
				// A child expands only if some browsable path continues below it. For example,
				// Font expands when Font.Size is listed; otherwise it gets a value editor.
				string[] browsableProperties = source.BrowsableProperties.Where((item => item.StartsWith(propertyPath + "."))).ToArray();
				IEnumerable<Attribute> attr = browsableProperties.Any() ? new Attribute[] { new TypeConverterAttribute(typeof(ExpandableConverter)) } :
				new Attribute[] { new EditorAttribute(typeof(ExpressionValueEditor), typeof(UITypeEditor)) };
				if(!string.IsNullOrEmpty(displayName))
					attr = attr.Concat(new Attribute[] { new DisplayNameAttribute(displayName) });
				var descriptor = new ReflectExpressionPropertyDescriptor(source.EventName, propertyPath, attr.ToArray(), source.Instance, browsableProperties);
				descriptor.Position = position >= 0 ? position : defaultPosition;
				yield return descriptor;
				defaultPosition++;
			}
		}
	}
	/// <summary>
	/// Reports sub-property support so the grid treats nodes using it as expandable; nothing else
	/// is overridden.
	/// </summary>
	class ExpandableConverter : TypeConverter {
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return true;
		}
	}
}
