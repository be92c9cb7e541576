/*
 * Looks up a state by its code on the IBGE data service over REST and turns the JSON reply into an
 * Estado. Each call to BuscarEstadoPorUf sends one GET request and either returns a state or
 * throws.
 */
using Newtonsoft.Json;
using Mivorio.Empresarial.IntegracaoIBGE.Entidades.Localidades.Estado;
using RestSharp;
using System;
using System.Net;

namespace Mivorio.Empresarial.IntegracaoIBGE.Api
{
    public class ApiIBGE
    {
        private readonly RestClient _restClient;
        private readonly string _urlBase = "https://servicodados.ibge.gov.br/api/v1/";

        /// <summary>
        /// When urlBase is null, the client falls back to the public IBGE address, and it is reused
        /// for every lookup.
        /// </summary>
        public ApiIBGE(string urlBase = null)
        {
            _restClient = new RestClient(urlBase ?? _urlBase);
        }

        public Estado BuscarEstadoPorUf(string uf)
        {
            // requisito
            var request = new RestRequest("localidades/estados/" + uf, Method.GET);

            // requisição
            var response = _restClient.Execute(request);

            // retorno e verificação de status
            if (response.StatusCode == HttpStatusCode.OK && !response.Content.Equals("[]"))
            {
                // An OK reply whose body is anything other than "[]" is read as a single state
                // object.
                return JsonConvert.DeserializeObject<Estado>(response.Content);
            }
            else if (response.StatusCode == HttpStatusCode.OK && response.Content.Equals("[]"))
            {
                // An OK reply holding an empty array means no state matched the code.
                throw new Exception($"Sigla Estado '{uf}' não encontrada na API do IBGE!");
            }

            // Any status other than OK ends here, with the message carrying the status and the
            // transport error.
            throw new Exception($"Erro ao consultar a API do IBGE. Status: {response.StatusCode}, Mensagem: {response.ErrorMessage}");
        }
    }
}
