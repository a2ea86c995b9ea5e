using Espis.Office.Service;

namespace Common.Interface
{
    /// <summary>
    /// Builds the records service client for the given connection.
    /// </summary>
    public interface IEspisSvcClient
    {
        espisOfficePortClient GetClient(EspisSvcClientParameter parameters);
    }
}
