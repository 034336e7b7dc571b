/*
 * Applies gauge view commands to XRGauge controls; other controls are left untouched and report
 * unchecked. ViewThemeLight and ViewThemeDark set the theme and, through OnUpdateCommandCheck,
 * show which theme is current. ViewTypeStyle sets type and style together from a tuple command
 * parameter. The base class reads the overridden property names when it records the change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design.Commands {
    public class GaugeCommandExecutor : ControlCommandExecutor {
        public GaugeCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }
        /// <summary>
        /// Both theme commands report the single ViewTheme property.
        /// </summary>
        protected override string ModifiedPropertyName {
            get {
                if(cmdID == GaugeCommands.ViewThemeLight || cmdID == GaugeCommands.ViewThemeDark) {
                    return "ViewTheme";
                }
                if(cmdID == GaugeCommands.ViewTypeStyle) {
                    return "ViewTypeAndStyle";
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// ViewTypeStyle writes two properties, so both are listed as the ones actually changed.
        /// </summary>
        protected override string[] ActualModifiedPropertyNames {
            get {
                if(cmdID == GaugeCommands.ViewTypeStyle) {
                    return new string[] { "ViewType", "ViewStyle" };
                }
                return base.ActualModifiedPropertyNames;
            }
        }
        /// <summary>
        /// Checked only when the gauge's current theme equals the theme the command would set;
        /// ViewTypeStyle and non-gauge components always report unchecked.
        /// </summary>
        public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
            XRGauge gauge = component as XRGauge;
            if(gauge != null) {
                if(cmdID == GaugeCommands.ViewThemeLight) {
                    return gauge.ViewTheme == DashboardGaugeTheme.Light;
                }
                if(cmdID == GaugeCommands.ViewThemeDark) {
                    return gauge.ViewTheme == DashboardGaugeTheme.Dark;
                }
            }
            return false;
        }
        protected override void ModifyControl(XRControl xrControl) {
            XRGauge gauge = xrControl as XRGauge;
            if(gauge != null) {
                if(cmdID == GaugeCommands.ViewThemeLight) {
                    gauge.ViewTheme = DashboardGaugeTheme.Light;
                    return;
                }
                if(cmdID == GaugeCommands.ViewThemeDark) {
                    gauge.ViewTheme = DashboardGaugeTheme.Dark;
                    return;
                }
                if(cmdID == GaugeCommands.ViewTypeStyle) {
                    // With no parameter the result is null and the gauge keeps its current type
                    // and style.
                    Tuple<DashboardGaugeType, DashboardGaugeStyle> result = GetParameter<Tuple<DashboardGaugeType, DashboardGaugeStyle>>();
                    if(result != null) {
                        gauge.ViewType = result.Item1;
                        gauge.ViewStyle = result.Item2;
                    }
                }
            }
        }
    }
}
