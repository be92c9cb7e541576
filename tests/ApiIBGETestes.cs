/*
 * Checks ApiIBGE against the local server on port 5081: a known abbreviation yields its name and
 * region, an unknown one throws with "não encontrada", and an unreachable address throws with
 * "Erro ao consultar".
 */
using System;
using Xunit;

namespace Mivorio.Empresarial.IntegracaoIBGE.Api
{
    public class ApiIBGETestes
    {
        [Fact]
        public void BuscarEstadoPorUf()
        {
            ServidorIBGE.Iniciar("http://localhost:5081/");
            var api = new ApiIBGE("http://localhost:5081/api/v1/");

            var estado = api.BuscarEstadoPorUf("SP");
            Assert.Equal("São Paulo", estado.Nome);
            Assert.Equal("Sudeste", estado.Regiao.Nome);

            Assert.Contains("não encontrada", Assert.Throws<Exception>(() => api.BuscarEstadoPorUf("XX")).Message);
            Assert.Contains("Erro ao consultar", Assert.Throws<Exception>(() => new ApiIBGE("http://localhost:1/").BuscarEstadoPorUf("SP")).Message);
        }
    }
}
