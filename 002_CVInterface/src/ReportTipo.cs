namespace CV.Interface
{
    /// <summary>
    /// Report ids that the patient chart hands to DevExpressReportService.RunReport; each value is
    /// the case of that report in RunReport.
    /// </summary>
    public enum ReportTipo
    {
        HistoriaClinica = 3,
        Incapacidad = 4,
        HistorialDeConsultas = 18
    }
}
