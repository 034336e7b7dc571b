/*
 * Turns designer components into a SerializationStore and back, for copy and paste, by handing the
 * work to the ComponentSerializationService from the given provider. Serialize writes every object
 * into one store. Deserialize restores a store into the host's container when a designer host is
 * available, so the copies join the design surface, and returns an empty array for any other kind
 * of data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Collections;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRDesignerSerializationService : IDesignerSerializationService {
		IServiceProvider serviceProvider;
		public XRDesignerSerializationService(IServiceProvider serviceProvider)
			: base() {
			this.serviceProvider = serviceProvider;
		}
		#region IDesignerSerializationService Members

		public ICollection Deserialize(object serializationData) {
			SerializationStore store = serializationData as SerializationStore;
			if(store != null) {
				ComponentSerializationService svc = serviceProvider.GetService(typeof(ComponentSerializationService)) as ComponentSerializationService;
				IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
				if(host != null)
					return svc.Deserialize(store, host.Container);
				else
					return svc.Deserialize(store);
			} else
				return new object[0];
		}

		public object Serialize(ICollection objects) {
			ComponentSerializationService css = serviceProvider.GetService<ComponentSerializationService>();
			// The using block disposes the store, which closes it, before the caller receives it,
			// so no more objects can be written and it is ready to deserialize.
			using(SerializationStore store = css.CreateStore()) {
				foreach(object obj in objects) {
					css.Serialize(store, obj);
				}
				return store;
			}
		}
		#endregion
	}
}
