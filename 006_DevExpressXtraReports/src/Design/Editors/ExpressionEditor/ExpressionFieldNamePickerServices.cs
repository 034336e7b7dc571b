namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using System;
	
	/// <summary>
	/// Contains services that are used by a custom field name picker.
	/// </summary>
	public class ExpressionFieldNamePickerServices {
		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:DevExpress.XtraReports.Design.Editors.ExpressionEditor.ExpressionFieldNamePickerServices"/> class.
		/// </para>
		/// </summary>
		/// <param name="expressionFieldNamePickerServiceProvider">A service provider.</param>
		/// <returns>An object containing default services.</returns>
        public static ExpressionFieldNamePickerServices Create(IServiceProvider expressionFieldNamePickerServiceProvider) {
			ExpressionFieldNamePickerServices services = new ExpressionFieldNamePickerServices();
			services.ServiceProvider = expressionFieldNamePickerServiceProvider;
			return services;
		}
		/// <summary>
		/// Gets a service provider.
		/// </summary>
		/// <value>A custom field name picker service provider.</value>
        public IServiceProvider ServiceProvider { get; private set; }
		private ExpressionFieldNamePickerServices() {
		}
	}
}
