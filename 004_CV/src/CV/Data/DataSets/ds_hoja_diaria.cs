using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Hoja diaria de pacientes: ReporteDataProvider.ReporteHojaDiariaDePacientes fills RP_HOJADIARIA.
    /// </summary>
    public class ds_hoja_diaria : DataSet
    {
        public ds_hoja_diaria()
        {
            DataSetName = "ds_hoja_diaria";
            Tables.Add("RP_HOJADIARIA");
        }
    }
}
