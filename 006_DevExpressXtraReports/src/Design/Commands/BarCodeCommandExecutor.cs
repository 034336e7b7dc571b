/*
 * Reacts to barcode designer commands by changing properties of the selected barcode control,
 * choosing the action from the current cmdID. ModifiedPropertyName maps the command to a property
 * name, and TransactionDescription builds its text from that name. ModifyControl flips AutoModule
 * or ShowText, or swaps in a new symbology generator. OnUpdateCommandCheck reports the checked
 * state of the two toggle commands so menus can show them ticked.
 */
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    public class BarCodeCommandExecutor : ControlCommandExecutor {
        public BarCodeCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }

        protected override string ModifiedPropertyName {
            get {
                if(cmdID == BarCodeCommands.AutoModule)
                    return "AutoModule";
                if(cmdID == BarCodeCommands.ShowText)
                    return "ShowText";
                if(cmdID == BarCodeCommands.Symbology)
                    return "Symbology";
                // Any other command yields an empty name, so the transaction text reads "Set
                // property ''".
                return string.Empty;
            }
        }
        protected override string TransactionDescription {
            get { return string.Format("Set property '{0}'", ModifiedPropertyName); }
        }
        protected override void ModifyControl(XRControl xrcontrol) {
            XRBarCode barCode = xrcontrol as XRBarCode;
            // Controls that are not barcodes pass through untouched, so a mixed selection is
            // allowed.
            if(barCode != null) {
                // Each branch returns once handled, so exactly one property changes per command.
                if(cmdID == BarCodeCommands.AutoModule) {
                    barCode.AutoModule = !barCode.AutoModule;
                    return;
                }
                if(cmdID == BarCodeCommands.ShowText) {
                    barCode.ShowText = !barCode.ShowText;
                    return;
                }
                if(cmdID == BarCodeCommands.Symbology) {
                    // The command's parameter is read as a symbology, with the current symbology
                    // code handed to GetParameter.
                    BarCodeSymbology symbology = GetParameter<BarCodeSymbology>(barCode.Symbology.SymbologyCode);
                    // The whole Symbology object is replaced with a generator built by the
                    // factory, rather than having its code edited in place.
                    barCode.Symbology = BarCodeGeneratorFactory.Create(symbology);
                    return;
                }
            }
        }
        /// <summary>
        /// Only the two toggle commands can show as checked; Symbology, other commands and
        /// non-barcode components all report false.
        /// </summary>
        public override bool OnUpdateCommandCheck(System.ComponentModel.IComponent component, CommandID cmdID) {
            XRBarCode barCode = component as XRBarCode;
            if(barCode != null) {
                if(cmdID == BarCodeCommands.AutoModule)
                    return barCode.AutoModule;
                if(cmdID == BarCodeCommands.ShowText)
                    return barCode.ShowText;
            }
            return false;
        }
    }
}
