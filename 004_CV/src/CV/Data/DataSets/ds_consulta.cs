using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Consulta list of a paciente: SP_CONSULTA_SEL_SEARCH fills dt_tbl_consulta_search
    /// (ConsultaDataProvider.GetConsultaList, EnfermedadDataProvider.GetConsultaLista);
    /// CtrlConsultas binds it and reads its columns by name.
    /// </summary>
    public class ds_consulta : DataSet
    {
        public ds_consulta()
        {
            DataSetName = "ds_consulta";
            Tables.Add("dt_tbl_consulta_search");
        }
    }
}
