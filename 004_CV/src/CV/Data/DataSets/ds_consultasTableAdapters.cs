namespace CV.Data.DataSets.ds_consultasTableAdapters
{
    /// <summary>
    /// Nothing in this namespace is used; the using lines in CVConfigurationService,
    /// ConfigurationUsuarioService and ConsultaBasicaService need the namespace to exist.
    /// </summary>
    internal class Placeholder
    {
    }
}
