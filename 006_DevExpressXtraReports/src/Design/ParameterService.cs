/*
 * Supplies report parameters to a data wizard through IParameterService. The abstract base exposes
 * the shared collection and fixed captions, and hands creation and addition to the concrete
 * service. Creation builds a WizardParameter and sites it alone in a private container, which is
 * emptied first. Adding copies that parameter into a new plain Parameter, appends the copy to the
 * collection and, if a designer host exists, adds it to the designer container.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraEditors.Filtering;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Parameters;
using System.Collections.ObjectModel;
using DevExpress.Data;
using System.ComponentModel;
using DevExpress.Data.Utils;
using System.Data.SqlTypes;

namespace DevExpress.XtraReports.Design {
	public abstract class ParameterServiceBase : IParameterService {
		#region nested classes
		protected class WizardParameter : Parameter {
			/// <summary>
			/// For DateTime parameters the default is the SqlDateTime minimum instead of the base
			/// default; other types keep the base value.
			/// </summary>
			internal override object DefaultValue {
				get {
					if(Type == typeof(DateTime))
						return (DateTime)SqlDateTime.MinValue;
					return base.DefaultValue;
				}
			}
		}
		#endregion
		#region fields
		protected Collection<Parameter> parametersCollection;
		#endregion

		public ParameterServiceBase(Collection<Parameter> parametersCollection) {
			this.parametersCollection = parametersCollection;
		}

		#region IParameterService
		IParameter IParameterService.CreateParameter(Type type) {
			return CreateParameterBase(type);
		}
		void IParameterService.AddParameter(IParameter parameter) {
			AddParameterBase(parameter);
		}
		bool IParameterService.CanCreateParameters { get { return true; } }
		IEnumerable<IParameter> IParameterService.Parameters { get { return parametersCollection; } }
		string IParameterService.AddParameterString {
			get {
				return "New Report Parameter...";
			}
		}
		string IParameterService.CreateParameterString {
			get {
				return "Report Parameter";
			}
		}
		#endregion

		public abstract IParameter CreateParameterBase(Type type);
		public abstract void AddParameterBase(IParameter parameter);
	}

	public class ParameterService : ParameterServiceBase {
		#region FakeContainer
		/// <summary>
		/// Components sited here resolve services through the designer's provider, because the
		/// Container override forwards every lookup to it.
		/// </summary>
		class FakeContainer : Container, IServiceProvider {
			#region fields
			IServiceProvider serviceProvider;
			#endregion
			public FakeContainer(IServiceProvider serviceProvider) {
				this.serviceProvider = serviceProvider;
			}
			#region Container override
			protected override object GetService(Type service) {
				return serviceProvider.GetService(service);
			}
			object IServiceProvider.GetService(Type serviceType) {
				return GetService(serviceType);
			}
			#endregion
		}
		#endregion
		#region fields
		FakeContainer container;
		readonly System.IServiceProvider serviceProvider;
		#endregion
		public ParameterService(System.IServiceProvider serviceProvider, Collection<Parameter> parameters)
			: base(parameters) {
			this.serviceProvider = serviceProvider;
			this.container = new FakeContainer(serviceProvider);
		}
		public override IParameter CreateParameterBase(Type type) {
			// Removes the previous draft so that repeated calls never pile up components in the
			// private container.
			ClearContainer();
			string parameterName = CreateParameterName();
			Parameter parameter;
			// An array type becomes a multi-value parameter of its element type: int[] gives Type
			// Int32 with MultiValue true.
			if(type != null && type.IsArray && type.HasElementType) {
				parameter = new WizardParameter {
					MultiValue = true,
					Type = type.GetElementType()
				};
			} else {
				parameter = new WizardParameter { Type = type };
			}
			// Adding with a name sites the parameter under that name in the private container, not
			// in the report's designer container.
			container.Add(parameter, parameterName);
			return parameter;
		}
		string CreateParameterName() {
			INameCreationService nameService = serviceProvider.GetService<INameCreationService>();
			IDesignerHost host = serviceProvider.GetService<IDesignerHost>();
			if(nameService == null || host == null) {
				// Without the naming services, the name is the lowercased type name plus the
				// collection count: three existing parameters give "parameter3".
				return string.Format("{0}{1}", typeof( Parameter ).Name.ToLower(), this.parametersCollection.Count);
			} else {
				return nameService.CreateName(host.Container, typeof( Parameter ));
			}
		}
		public override void AddParameterBase(IParameter parameter) {
			Parameter realParameter = (Parameter)parameter;
			// The copy is a plain Parameter, so the WizardParameter DateTime default does not
			// carry over to the added one.
			Parameter newParameter = new Parameter {
				Name = realParameter.Name,
				Description = realParameter.Description,
				Type = ((IFilterParameter)parameter).Type,
				Value = parameter.Value,
				LookUpSettings = realParameter.LookUpSettings,
				MultiValue = realParameter.MultiValue,
				Visible = realParameter.Visible
			};
			this.parametersCollection.Add(newParameter);

			IDesignerHost host = serviceProvider.GetService<IDesignerHost>();
			if(host != null) {
				DesignToolHelper.AddToContainer(host, newParameter, newParameter.Name);
			}
		}
		void ClearContainer() {
			// Going from the end keeps the remaining indices valid as each removal shrinks the
			// collection.
			for(int i = this.container.Components.Count - 1; i >= 0; i--) {
				this.container.Remove(this.container.Components[i]);
			}
		}
	}
}
