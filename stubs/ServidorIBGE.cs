// Substituto do servidor do IBGE para os testes e o exemplo.
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Mivorio.Empresarial.IntegracaoIBGE
{
    public static class ServidorIBGE
    {
        public static void Iniciar(string prefixo)
        {
            // sigla, id, nome e a região
            var estados = new[]
            {
                ("RO", 11, "Rondônia", 1, "N", "Norte"),
                ("BA", 29, "Bahia", 2, "NE", "Nordeste"),
                ("SP", 35, "São Paulo", 3, "SE", "Sudeste"),
                ("PR", 41, "Paraná", 4, "S", "Sul"),
                ("DF", 53, "Distrito Federal", 5, "CO", "Centro-Oeste")
            };
            var listener = new HttpListener();
            listener.Prefixes.Add(prefixo);
            listener.Start();

            Task.Run(() =>
            {
                while (true)
                {
                    var contexto = listener.GetContext();
                    var uf = contexto.Request.Url.Segments[^1].ToUpper();
                    // Only five states answer here, unlike IBGE, which covers all 27 units; any
                    // other abbreviation yields an empty JSON array.
                    var e = Array.Find(estados, x => x.Item1 == uf);
                    var json = e.Item1 == null ? "[]" : JsonConvert.SerializeObject(new { id = e.Item2, sigla = e.Item1, nome = e.Item3, regiao = new { id = e.Item4, sigla = e.Item5, nome = e.Item6 } });
                    contexto.Response.Close(Encoding.UTF8.GetBytes(json), false);
                }
            });
        }
    }
}
