using System;
using System.Net;
using System.ServiceModel;
using Common.Interface;
using Common.Logging;
using Common.Model;
using Espis.Office.Service;

namespace Common.Implementation
{
    public class EspisSvcClient : IEspisSvcClient
    {
        private readonly ILog _log;

        public EspisSvcClient(ILog log)
        {
            _log = log;
        }

        /// <summary>
        /// A SOAP client for the Url: https uses transport security, http sends the credentials
        /// without it, by Windows sign-in or by the user name and password.
        /// </summary>
        public espisOfficePortClient GetClient(EspisSvcClientParameter parameters)
        {
            var uri = new Uri(parameters.Url);
            var https = uri.Scheme == Uri.UriSchemeHttps;
            var windows = parameters.TypAutentizace == EnumTypAutentizace.Windows;
            var binding = new BasicHttpBinding(https ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            binding.Security.Transport.ClientCredentialType = windows ? HttpClientCredentialType.Windows : HttpClientCredentialType.Basic;

            if (https && parameters.AlwaysTrustServerCert)
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }

            var client = new espisOfficePortClient(binding, new EndpointAddress(uri));
            client.ClientCredentials.UserName.UserName = parameters.UserName;
            client.ClientCredentials.UserName.Password = parameters.Password;
            _log.DebugFormat("GetClient: Url={0}, TypAutentizace={1}, UserName={2}", parameters.Url, parameters.TypAutentizace, parameters.UserName);
            return client;
        }

        /// <summary>
        /// Throws a fault carrying the state when the operation did not succeed.
        /// </summary>
        public static void ValidateOperaceStav(tOperaceStav operaceStav)
        {
            if (!EspisSvcHelper.IsValidStavOperace(operaceStav))
            {
                throw new FaultException<tOperaceStav>(operaceStav, operaceStav?.Popis ?? "Služba nevrátila stav operace.");
            }
        }

        /// <summary>
        /// The text shown to the user: the description of a fault or of a failed state, else the
        /// given message followed by the error.
        /// </summary>
        public static string HandleServiceCallException(Exception exception, string message, bool logError, ILog log)
        {
            if (logError)
            {
                log?.Error(message, exception);
            }

            if (exception is FaultException<tFaultCode> fault && !string.IsNullOrEmpty(fault.Detail?.Popis))
            {
                return fault.Detail.Popis;
            }

            if (exception is FaultException<tOperaceStav> stav && !string.IsNullOrEmpty(stav.Detail?.Popis))
            {
                return stav.Detail.Popis;
            }

            return $"{message}{Environment.NewLine}{exception.Message}";
        }
    }
}
