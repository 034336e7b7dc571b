/*
 * Runs designer commands on pivot grid reports: opening the grid designer, adding a data source or
 * field, deleting fields and toggling print options. GetComponentsForExecCommand first narrows the
 * selection to the components a command should act on, and ModifyComponent then acts on each of
 * them. Print toggles flip an OptionsPrint value inside a transaction named after the property,
 * with change notifications around the edit. OnUpdateCommandCheck resolves the same values to
 * report their checked state, and a tri-state print flag set to Default falls back to the matching
 * OptionsView setting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
namespace DevExpress.XtraReports.Design.Commands
{
	public class PivotGridCommandExecutor : ComponentCommandExecutor
	{
		public PivotGridCommandExecutor(IDesignerHost host)
			: base(host)
		{ }
		/// <summary>
		/// Returns false; the print toggles open their own transaction, named after the property,
		/// in ModifyComponent.
		/// </summary>
		protected override bool ShouldCreateTransaction
		{
			get { return false; }
		}
		protected override string ModifiedPropertyName
		{
			get
			{
				if (cmdID == PivotGridCommands.HorizontalLines)
					return "PrintHorzLines";
				if (cmdID == PivotGridCommands.VerticalLines)
					return "PrintVertLines";
				if (cmdID == PivotGridCommands.DataHeaders)
					return "PrintDataHeaders";
				if (cmdID == PivotGridCommands.ColumnHeaders)
					return "PrintColumnHeaders";
				if (cmdID == PivotGridCommands.RowHeaders)
					return "PrintRowHeaders";
				if (cmdID == PivotGridCommands.ColumnAreaOnEveryPage)
					return "PrintColumnAreaOnEveryPage";
				if (cmdID == PivotGridCommands.RowAreaOnEveryPage)
					return "PrintRowAreaOnEveryPage";
				return string.Empty;
			}
		}
		protected override ArrayList GetComponentsForExecCommand()
		{
			ArrayList components = base.GetComponentsForExecCommand();
			// Field removal acts only on the selected fields and drops every other selected
			// component.
			if (cmdID == PivotGridCommands.RemoveField)
				return new ArrayList(components.OfType<XRPivotGridField>().ToArray());
			ArrayList newComponents = new ArrayList();
			// Other commands act on whole grids. A selected grid is kept, and a component whose
			// Data is an XRPivotGridData is replaced by its owning grid. Each grid is added at
			// most once, so selecting a grid together with several of its parts yields one entry
			// and the toggle is applied once.
			foreach(IComponent component in components)
			{
				if (component is XRPivotGrid && !newComponents.Contains(component))
					newComponents.Add(component);
				else if (component is IPivotGridDataContainer && ((IPivotGridDataContainer)component).Data is XRPivotGridData &&
					!newComponents.Contains(((XRPivotGridData)((IPivotGridDataContainer)component).Data).XRPivotGrid))
					newComponents.Add(((XRPivotGridData)((IPivotGridDataContainer)component).Data).XRPivotGrid);
			}
			return newComponents;

		}
		protected override void ModifyComponent(IComponent component)
		{
			if (cmdID == PivotGridCommands.RunDesigner || cmdID == VerbCommands.PivotGridDesigner)
				((XRPivotGridDesigner)designerHost.GetDesigner(component)).RunDesigner();
			else if (cmdID == PivotGridCommands.AddDataSource)
			{
				IMenuCommandServiceEx menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
				// Hands the owner window and the grid to the global add-new-data-source command.
				menuCommandService.GlobalInvoke(ReportCommands.AddNewDataSource, new object[] { designerHost.GetOwnerWindow(), component });
			}
			else if (cmdID == PivotGridCommands.AddField)
				((XRPivotGridDesigner)designerHost.GetDesigner(component)).AddFieldToArea(GetParameter<PivotArea>());
			else
				if (cmdID == PivotGridCommands.RemoveField)
				{
					// A locked field is left alone. Otherwise the field becomes the only
					// selection, so the standard Delete command removes exactly that field.
					if (LockService.GetInstance(designerHost).CanDeleteComponent(component))
					{
						IMenuCommandServiceEx menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
						selectionServ.SetSelectedComponents(new object[] { component }, SelectionTypes.Replace);
						menuCommandService.GlobalInvoke(StandardCommands.Delete);
					}
				}
				else if (!String.IsNullOrEmpty(ModifiedPropertyName))
				{
					DesignerTransaction transaction = designerHost.CreateTransaction(string.Format("Set property \'{0}\'", ModifiedPropertyName));
					// The view options are read only to resolve Default values of the print flags.
					XRPivotGridOptionsView view = ((XRPivotGrid)component).OptionsView;
					XRPivotGridOptionsPrint options = ((XRPivotGrid)component).OptionsPrint;

					try
					{
						// Changing and changed notifications wrap the edit, so listeners see it on
						// OptionsPrint under the property name.
						RaiseComponentChanging(options, ModifiedPropertyName);
						// Tri-state flags go through GetInvertValue; the two every-page flags are
						// plain booleans and are negated directly.
						if (cmdID == PivotGridCommands.HorizontalLines)
							options.PrintHorzLines = GetInvertValue(options.PrintHorzLines, view.ShowHorzLines);
						else if (cmdID == PivotGridCommands.VerticalLines)
							options.PrintVertLines = GetInvertValue(options.PrintVertLines, view.ShowVertLines);
						else if (cmdID == PivotGridCommands.DataHeaders)
							options.PrintDataHeaders = GetInvertValue(options.PrintDataHeaders, view.ShowDataHeaders);
						else if (cmdID == PivotGridCommands.ColumnHeaders)
							options.PrintColumnHeaders = GetInvertValue(options.PrintColumnHeaders, view.ShowColumnHeaders);
						else if (cmdID == PivotGridCommands.RowHeaders)
							options.PrintRowHeaders = GetInvertValue(options.PrintRowHeaders, view.ShowRowHeaders);
						else if (cmdID == PivotGridCommands.ColumnAreaOnEveryPage)
							options.PrintColumnAreaOnEveryPage = !options.PrintColumnAreaOnEveryPage;
						else if (cmdID == PivotGridCommands.RowAreaOnEveryPage)
							options.PrintRowAreaOnEveryPage = !options.PrintRowAreaOnEveryPage;
						RaiseComponentChanged(options, ModifiedPropertyName);
					}
					catch
					{
						transaction.Cancel();
					}
					finally
					{
						transaction.Commit();
					}
				}
		}

		/// <summary>
		/// Returns the opposite of the flag's effective value as an explicit True or False. True
		/// gives False and False gives True. Default takes the view setting, so Default with
		/// defaultValue true gives False and Default with defaultValue false gives True. After the
		/// toggle the flag no longer follows the view.
		/// </summary>
		DefaultBoolean GetInvertValue(DefaultBoolean value, bool defaultValue)
		{
			return (value != DefaultBoolean.False && !(value == DefaultBoolean.Default && !defaultValue)) ? DefaultBoolean.False : DefaultBoolean.True;
		}
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID)
		{
			XRPivotGrid pivotGrid = component as XRPivotGrid;
			// A selected component that holds XRPivotGridData reports the state of its owning
			// grid.
			if (pivotGrid == null && component is IPivotGridDataContainer)
			{
				XRPivotGridData data = ((IPivotGridDataContainer)component).Data as XRPivotGridData;
				if (data != null)
					pivotGrid = data.XRPivotGrid;
			}
			if (pivotGrid != null)
			{
				// Default print flags read as the matching OptionsView value, so the checked state
				// agrees with what GetInvertValue will flip.
				if (cmdID == PivotGridCommands.HorizontalLines)
					return pivotGrid.OptionsPrint.PrintHorzLines.ToBoolean(pivotGrid.OptionsView.ShowHorzLines);
				if (cmdID == PivotGridCommands.VerticalLines)
					return pivotGrid.OptionsPrint.PrintVertLines.ToBoolean(pivotGrid.OptionsView.ShowVertLines);
				if (cmdID == PivotGridCommands.DataHeaders)
					return pivotGrid.OptionsPrint.PrintDataHeaders.ToBoolean(pivotGrid.OptionsView.ShowDataHeaders);
				if (cmdID == PivotGridCommands.ColumnHeaders)
					return pivotGrid.OptionsPrint.PrintColumnHeaders.ToBoolean(pivotGrid.OptionsView.ShowColumnHeaders);
				if (cmdID == PivotGridCommands.RowHeaders)
					return pivotGrid.OptionsPrint.PrintRowHeaders.ToBoolean(pivotGrid.OptionsView.ShowRowHeaders);
				if (cmdID == PivotGridCommands.ColumnAreaOnEveryPage)
					return pivotGrid.OptionsPrint.PrintColumnAreaOnEveryPage;
				if (cmdID == PivotGridCommands.RowAreaOnEveryPage)
					return pivotGrid.OptionsPrint.PrintRowAreaOnEveryPage;
			}
			// Components unrelated to a pivot grid, and commands that are not toggles, read as
			// unchecked.
			return false;
		}
	}
}
