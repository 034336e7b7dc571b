using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Agenda data: AgendaDataProvider fills dt_tbl_appoitnment (GetAppointments) and
    /// dt_tbl_resource (LoadResources); CtrlNextAppointment reads dt_tbl_resource by name.
    /// </summary>
    public class ds_agenda : DataSet
    {
        public ds_agenda()
        {
            DataSetName = "ds_agenda";
            Tables.Add("dt_tbl_appoitnment");
            Tables.Add("dt_tbl_resource");
        }
    }
}
