namespace CV.Services.Validation
{
    public static class ValidationEnums
    {
        /// <summary>
        /// Que dato de la consulta se valida
        /// </summary>
        public enum Type
        {
            PresionArterial,
            Temperatura
        }
    }
}
