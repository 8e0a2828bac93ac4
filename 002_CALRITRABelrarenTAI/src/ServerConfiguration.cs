/*
 * Data-contract snapshot of the server settings, sent to clients by
 * ServerService.GetConfiguration. Each SortedList maps an item name to that item's definition as
 * GZip-compressed bytes. The constructor creates empty lists so the service can call Add directly.
 * When the data contract serializer builds an instance on the client, constructors do not run, so
 * the lists come from the message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CALRITRA.Belraren.TAI
{
    [DataContract]
    public class ServerConfiguration
    {
        public ServerConfiguration()
        {
            Procedures = new SortedList<string, byte[]>();
            SMTPServers = new SortedList<string, byte[]>();
            DataSources = new SortedList<string, byte[]>();
            FTPServers = new SortedList<string, byte[]>();
        }
        [DataMember]
        public DateTime Timestamp;
        [DataMember]
        public SortedList<string, byte[]> Procedures;
        [DataMember]
        public SortedList<string, byte[]> SMTPServers;
        [DataMember]
        public SortedList<string, byte[]> DataSources;
        [DataMember]
        public SortedList<string, byte[]> FTPServers;
        [DataMember]
        public string NotificationsSMTPServerName;
        [DataMember]
        public string NotificationsFrom;
        [DataMember]
        public string NotificationsTo;
        [DataMember]
        public string SecurityContextAccount;
        [DataMember]
        public string SecurityContextPassword;
        [DataMember]
        public ActualPrintingMode ActualPrinting;
    }
}
