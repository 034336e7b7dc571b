using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Listado de consultas: ReporteDataProvider.ReporteListadoDeConsultas fills RP_LISTADOCONSULTAS.
    /// </summary>
    public class ds_listado_consultas : DataSet
    {
        public ds_listado_consultas()
        {
            DataSetName = "ds_listado_consultas";
            Tables.Add("RP_LISTADOCONSULTAS");
        }
    }
}
