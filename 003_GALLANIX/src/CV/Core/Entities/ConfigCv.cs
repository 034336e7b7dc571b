/*
 * A configuration record holding one string value under its Id.
 */
namespace CV.Core.Entities {
    public class ConfigCv : BaseEntity {
        public string Valor { get; set; }
    }
}
