/*
 * Starts the local server on port 5080, looks up each command-line state abbreviation through the
 * API, and prints its fields or the error.
 */
using Mivorio.Empresarial.IntegracaoIBGE.Api;
using Mivorio.Empresarial.IntegracaoIBGE;
using System;

ServidorIBGE.Iniciar("http://localhost:5080/");
var api = new ApiIBGE("http://localhost:5080/api/v1/");

foreach (var uf in args)
{
    try
    {
        var estado = api.BuscarEstadoPorUf(uf);
        Console.WriteLine($"{estado.Id} {estado.Sigla} {estado.Nome} ({estado.Regiao.Nome})");
    }
    catch (Exception ex)
    {
        Console.WriteLine(ex.Message);
    }
}
