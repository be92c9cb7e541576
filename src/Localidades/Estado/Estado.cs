/*
 * Holds the state record, with its region nested, that Newtonsoft.Json fills from the IBGE reply;
 * each JsonProperty ties a lowercase JSON key to its property.
 */
using Newtonsoft.Json;

namespace Mivorio.Empresarial.IntegracaoIBGE.Entidades.Localidades.Estado
{
    public class Estado
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("sigla")]
        public string Sigla { get; set; }

        [JsonProperty("nome")]
        public string Nome { get; set; }

        [JsonProperty("regiao")]
        public Regiao Regiao { get; set; }
    }

    public class Regiao
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("sigla")]
        public string Sigla { get; set; }

        [JsonProperty("nome")]
        public string Nome { get; set; }
    }
}
