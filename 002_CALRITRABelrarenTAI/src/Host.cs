/*
 * Runs as a Windows service that, on start, calls Moteur.Initialiser and then opens a WCF host for
 * ServerService. Before opening, each endpoint whose binding has a reliable session gets a rebuilt
 * CustomBinding with a higher pending-channel limit and flow control. Stopping closes and drops
 * the host. Custom command 129 re-runs Moteur.Initialiser under the static configuration lock, the
 * same lock ServerService takes while reading Moteur state, so a reload never interleaves with a
 * read.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;

namespace CALRITRA.Belraren.TAI
{
    internal class Host : ServiceBase
    {
        /// <summary>
        /// Static so ServerService can reach the same lock object through LockConfiguration.
        /// </summary>
        private static readonly object lockConfiguration = new object();

        private ServiceHost serviceHost;
        private IContainer components;

        public Host()
        {
            InitializeComponent();
        }
        protected override void OnStart(string[] args)
        {
            try
            {
                Moteur.Initialiser();
                openServiceHost();
            }
            catch (Exception exception)
            {
                EventLog.WriteEntry(exception.ToString(), EventLogEntryType.Error);
                // Thrown again, so that the service does not appear running with no endpoint.
                throw;
            }
        }
        protected override void OnStop()
        {
            // The null check lets a stop after a failed start, or a second stop, pass without
            // error.
            if (serviceHost != null)
            {
                serviceHost.Close();
                serviceHost = null;
            }
        }

        private void openServiceHost()
        {
            // Any earlier host is closed before it is replaced, so two hosts never listen at once.
            if (serviceHost != null)
            {
                serviceHost.Close();
            }
            serviceHost = new ServiceHost(typeof(ServerService));
            foreach (ServiceEndpoint endpoint in serviceHost.Description.Endpoints)
            {
                // Edits to this element collection only take effect once it is wrapped in a new
                // CustomBinding that is assigned back to the endpoint.
                BindingElementCollection bindingElements = endpoint.Binding.CreateBindingElements();
                ReliableSessionBindingElement reliable = bindingElements.Find<ReliableSessionBindingElement>();
                if (reliable != null)
                {
                    reliable.MaxPendingChannels = 128;
                    reliable.FlowControlEnabled = true;
                    CustomBinding binding = new CustomBinding(bindingElements);
                    // A new CustomBinding starts with default timeouts, name and namespace, so the
                    // original binding's values are copied over.
                    binding.CloseTimeout = endpoint.Binding.CloseTimeout;
                    binding.OpenTimeout = endpoint.Binding.OpenTimeout;
                    binding.ReceiveTimeout = endpoint.Binding.ReceiveTimeout;
                    binding.SendTimeout = endpoint.Binding.SendTimeout;
                    binding.Name = endpoint.Binding.Name;
                    binding.Namespace = endpoint.Binding.Namespace;
                    endpoint.Binding = binding;
                }
            }
            // Opened only after every endpoint binding has been swapped, because a host's bindings
            // can no longer be changed once it is open.
            serviceHost.Open();
        }

        public static object LockConfiguration
        {
            get
            {
                return lockConfiguration;
            }
        }
        protected override void OnCustomCommand(int command)
        {
            // Windows passes only custom commands in the range 128 to 255 to a service; any other
            // value here goes to the base handler.
            if (command == 129)
            {
                lock (lockConfiguration)
                {
                    Moteur.Initialiser();
                }
            }
            else base.OnCustomCommand(command);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ServiceName = Program.ServiceName;
        }
    }
}
