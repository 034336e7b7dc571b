using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Report data: ReporteDataProvider fills these tables, DevExpressReportService merges them
    /// (with RP_HOJADIARIA from ds_hoja_diaria) and binds reports to them by table name.
    /// The columns come from the Fill and Merge calls.
    /// </summary>
    public class ds_reporte : DataSet
    {
        public ds_reporte()
        {
            DataSetName = "ds_reporte";
            Tables.Add("RP_PACIENTE");
            Tables.Add("RP_CONSULTA");
            Tables.Add("RP_MEDICO");
            Tables.Add("RP_PACIENTE_HISTORIA_CLINICA");
            Tables.Add("RP_PACIENTE_INCAPACIDAD");
            Tables.Add("RP_CARGO_ESTADO");
            Tables.Add("RP_HOJADIARIA");
        }
    }
}
