namespace Evletec.Configuradores.TT8750
{
    /// <summary>
    /// Bit positions of the message-format mask that ends every event action. The eight fixed
    /// members (bits 1 to 7 and 12) make 4350; the optional ones take the other bits.
    /// </summary>
    public enum Bits
    {
        UseLastAccurateGPS = 0,
        Limites_De_Velocidade = 1,
        RPM_Eletrica_Carro_Parado = 2,
        Posicao = 3,
        APIOPTS_Desconectado = 4,
        RPM_Eletrica = 5,
        Numero_seqüência = 6,
        Intensidade_sinal_GSM = 7,
        Odometro = 8,
        Excesso_Velocidade = 9,
        Mensagem_Binaria = 10,
        Forjam_GSM = 11,
        FERRAMENTA_SIM_Detectado = 12,
        Envio_entradasaida = 13,
        Indentificacao_Bateria = 14,
        AIN1 = 15,
        Tempo_Aberto_Jammer = 16,
        Ind_Bateria_Casas_Decimais = 17,
        Versao_Firmware = 18,
        Indicador_Evento = 19
    }
}
