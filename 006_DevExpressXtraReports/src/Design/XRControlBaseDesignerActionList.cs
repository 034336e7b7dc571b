/*
 * Adds expression and data-binding helpers for smart-tag panels of report controls. The
 * IDataBindingService mode decides which kind of item a panel offers. TryCreatePropertyItem
 * prefers an expression item. It falls back to a data-binding item only when bindings are allowed
 * and the control's DataBindings property is not hidden from serialization. Expressions are read
 * and written on the control's BeforePrint event, and each write is grouped as a single collection
 * edit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Wizards.Services;

namespace DevExpress.XtraReports.Design {
	public class XRControlBaseDesignerActionList : XRComponentDesignerActionList {
		protected XRControlDesigner ControlDesigner {
			get { return (XRControlDesigner)designer; }
		}
		
		protected bool CanHaveExpressions {
			get { 
				// Without the service, expressions are treated as unavailable.
				IDataBindingService dataBindingService = GetService(typeof(IDataBindingService)) as IDataBindingService;
				return dataBindingService != null && dataBindingService.Mode.HasExpressions();
			}
		}
		
		protected bool CanHaveDataBindings {
			get { 
				// Without the service, bindings count as allowed, which is the opposite default to
				// CanHaveExpressions.
				IDataBindingService dataBindingService = GetService(typeof(IDataBindingService)) as IDataBindingService;
				return dataBindingService == null || dataBindingService.Mode.HasBindings();
			}
		}
		
		protected bool DataBindingsExist {
			get { 
				var descr = TypeDescriptor.GetProperties(Control)["DataBindings"];
				return descr != null && descr.SerializationVisibility != DesignerSerializationVisibility.Hidden;
			}
		}

		public XRControlBaseDesignerActionList(XRControlDesigner designer) : base(designer) { }

		/// <summary>
		/// Replaces any existing BeforePrint expression for the property; a null or empty value
		/// only removes the old one, which clears the expression.
		/// </summary>
		protected void SetExpression(string propertyName, string value) {
			UAlgoHelper.SendSetPropertyFromSmartTagData(Component, propertyName);
			new ExpressionBindingEditHelper(Control, Control.Site)
				.PerformCollectionEditing(
				() => {
					Control.ExpressionBindings.RemoveExpression("BeforePrint", propertyName);
					if(!string.IsNullOrEmpty(value))
						Control.ExpressionBindings.AddExpression("BeforePrint", propertyName, value);
				},
				string.Format("Set property '{0}'", ReportStringId.UD_Expression.GetString()));
		}

		protected string GetExpression(string propertyName) {
			var expressionBinding = Control.ExpressionBindings["BeforePrint", propertyName];
			// A missing binding reads as an empty string, which SetExpression in turn treats as a
			// removal.
			return expressionBinding == null ? string.Empty : expressionBinding.Expression;
		}

		protected bool TryCreatePropertyItem(string expressionPropertyName, string bindingPropertyName, out DesignerActionPropertyItem item)
		{
			return TryCreatePropertyItem(() => CreatePropertyItem(expressionPropertyName, ReportStringId.UD_Expression), 
					() => CreatePropertyItem(bindingPropertyName, ReportStringId.UD_DataBindings), out item);
		}
		
		/// <summary>
		/// The factories are deferred, so only the chosen item is ever built. For example, with no
		/// IDataBindingService and a visible DataBindings property, the expression check fails, the
		/// binding check passes, and the binding item is returned.
		/// </summary>
		protected bool TryCreatePropertyItem(Func<DesignerActionPropertyItem> expressionFunc,
			Func<DesignerActionPropertyItem> bindingFunc, out DesignerActionPropertyItem item)
		{
			if(this.CanHaveExpressions)
			{
				item = expressionFunc();
				return true;
			}

			if(this.CanHaveDataBindings && DataBindingsExist)
			{
				item = bindingFunc();
				return true;
			}

			item = null;
			return false;
		}
	}
}
