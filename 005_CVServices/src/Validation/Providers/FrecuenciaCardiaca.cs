namespace CV.Services.Validation.Providers
{
    /// <summary>
    /// Frecuencia cardiaca recomendada para una edad (IFrecuenciaCardiacaRecomendada)
    /// </summary>
    public class FrecuenciaCardiaca
    {
    }
}
