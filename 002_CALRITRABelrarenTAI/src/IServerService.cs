/*
 * WCF contract, sessions required, returning the full configuration, its timestamp only, or a
 * usage-rights verdict for a token.
 */
using System;
using System.ServiceModel;

namespace CALRITRA.Belraren.TAI
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IServerService
    {
        [OperationContract]
        ServerConfiguration GetConfiguration();
        [OperationContract]
        DateTime GetConfigurationTimestamp();
        [OperationContract]
        bool VerifyUsageRights(string token);
    }
}
