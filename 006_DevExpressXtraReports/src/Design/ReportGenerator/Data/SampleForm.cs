/*
 * Shows a fixed six-row table of car mileage figures in a grid, so a layout can be previewed as a
 * plain grid or as a banded grid with column groups. The parameterless constructor binds the data
 * and builds the view objects; the Type constructor then picks one of them as the grid's main
 * view, which is why it chains to the parameterless one first.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.ReportGenerator.Data {
	public partial class SampleForm : XtraForm {
		GridView gridView;
		BandedGridView bandedView;
		AdvBandedGridView advBandedView;
		/// <summary>
		/// The banded view passes this cast too, since BandedGridView derives from GridView.
		/// </summary>
		public GridView GridView { get { return (GridView)gridControl1.MainView; } }
		Type type = typeof(GridView);
		public SampleForm() {
			InitializeComponent();
			InitializeDataSource();
			CreateView();
		}
		public SampleForm(Type type)
			: this() {
			SetupView(type);
		}
		void InitializeDataSource() {
			gridControl1.DataSource = GetDataTable();
		}
		/// <summary>
		/// Column names must match the FieldName strings of the banded columns exactly, spaces
		/// included, or those columns show no data.
		/// </summary>
		DataTable GetDataTable() {
			DataTable table = new DataTable();
			table.Columns.Add("Trademark", typeof(string));
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("MPG City", typeof(int));
			table.Columns.Add("MPG Highway", typeof(int));
			table.Rows.Add(new object[] { "Toyota", "Camry", 21, 31 });
			table.Rows.Add(new object[] { "BMW", "Z4 Sdrive35i", 19, 26 });
			table.Rows.Add(new object[] { "Nissan", "Altima", 22, 31 });
			table.Rows.Add(new object[] { "Audi", "A6", 25, 33 });
			table.Rows.Add(new object[] { "Ford", "Taurus", 17, 25 });
			table.Rows.Add(new object[] { "Toyota", "Avalon", 21, 31 });
			return table;
		}
		void CreateView() {
			CreateGridView();
			CreateBandedView();
			CreateAdvBandedView();
		}
		void CreateGridView() {
			gridView = new GridView();
		}
		void CreateBandedView() {
			bandedView = new BandedGridView();
			// Two bands group the columns: "Model" over trademark and name, "MPG" over the city
			// and highway figures.
			GridBand band1 = new GridBand() { Caption = "Model", Name = "Model" };
			GridBand band2 = new GridBand() { Caption = "MPG", Name = "MPG" };
			bandedView.Bands.AddRange(new GridBand[] { band1, band2 });
			BandedGridColumn col1 = new BandedGridColumn() { FieldName = "Trademark", Name = "Trademark", Visible = true };
			BandedGridColumn col2 = new BandedGridColumn() { FieldName = "Name", Name = "Name", Visible = true };
			BandedGridColumn col3 = new BandedGridColumn() { FieldName = "MPG City", Name = "City", Visible = true };
			BandedGridColumn col4 = new BandedGridColumn() { FieldName = "MPG Highway", Name = "Highway", Visible = true };
			bandedView.Columns.AddRange(new BandedGridColumn[] { col1, col2, col3, col4 });
			col1.OwnerBand = band1;
			col2.OwnerBand = band1;
			col3.OwnerBand = band2;
			col4.OwnerBand = band2;
		}
		void CreateAdvBandedView() {
			advBandedView = new AdvBandedGridView();
			GridBand band1 = new GridBand() { Caption = "Model", Name = "Model" };
			GridBand band2 = new GridBand() { Caption = "MPG", Name = "MPG" };
			advBandedView.Bands.AddRange(new GridBand[] { band1, band2 });
			BandedGridColumn col1 = new BandedGridColumn() { FieldName = "Trademark", Name = "Trademark", Visible = true };
			BandedGridColumn col2 = new BandedGridColumn() { FieldName = "Name", Name = "Name", Visible = true };
			BandedGridColumn col3 = new BandedGridColumn() { FieldName = "MPG City", Name = "City", Visible = true };
			BandedGridColumn col4 = new BandedGridColumn() { FieldName = "MPG Highway", Name = "Highway", Visible = true };
			advBandedView.Columns.AddRange(new BandedGridColumn[] { col1, col2, col3, col4 });
			col1.OwnerBand = band1;
			col2.OwnerBand = band1;
			col3.OwnerBand = band2;
			col4.OwnerBand = band2;
		}
		/// <summary>
		/// The advanced banded type is checked first; any other type, including null, falls back to
		/// the plain grid view.
		/// </summary>
		void SetupView(Type type) {
			this.type = type;
			if(IsAdvBandedView)
				SetupAdvBandedView();
			else if(IsBandedView) {
				SetupBandedView();
			} else
				SetupGridView();
		}
		bool IsBandedView { get { return type == typeof(BandedGridView); } }
		bool IsAdvBandedView { get { return type == typeof(DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView); } }
		void SetupGridView() {
			gridControl1.MainView = gridView;
		}
		void SetupBandedView() {
			gridControl1.MainView = bandedView;
		}
		void SetupAdvBandedView() {
			gridControl1.MainView = advBandedView;
		}
	}
}
