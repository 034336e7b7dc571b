/*
 * Fills the request's grid with the most common diseases for one medico and date range. It then
 * sets both view columns read-only and sorts by count from highest to lowest.
 */
using CV.Interface.Services.Models;
using CV.Interface.Services.Reports.DevExpress.DataSourceProviders;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace CV.Interface.Services.Dashboard
{
    public class EnfermedadesMasComunesTableCreator
    {
        private readonly EnfermedadesMasComunesDataSourceProvider _enfermedadesMasComunesDataSourceProvider;
        public EnfermedadesMasComunesTableCreator()
        {
            _enfermedadesMasComunesDataSourceProvider = new EnfermedadesMasComunesDataSourceProvider();
        }

        public GridControl Get(GridRequest request)
        {
            GridControl grid = request.Grid;
            GridView view = request.GridView;
            // Clearing the source first makes the grid drop its previous binding before the new
            // list is assigned.
            grid.DataSource = null;
            grid.DataSource = _enfermedadesMasComunesDataSourceProvider.Get(request.MedicoId, request.StartDate, request.EndDate, 20);
            // Columns are looked up by field name, so the bound items must expose Enfermedad and
            // Count properties, as EnfermedadComun does.
            view.Columns["Enfermedad"].Caption = "Enfermedad";
            view.Columns["Enfermedad"].Width = 150;
            view.Columns["Enfermedad"].OptionsColumn.AllowEdit = false;

            view.Columns["Count"].Caption = "Cantidad";
            view.Columns["Count"].Width = 50;
            view.Columns["Count"].OptionsColumn.AllowEdit = false;
            view.Columns["Count"].SortOrder = ColumnSortOrder.Descending;

            return grid;
        }
    }
}
