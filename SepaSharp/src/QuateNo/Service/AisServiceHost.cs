/*
 * A WCF ServiceHost subclass that adds a Restart event. Subscribers are kept in one delegate field
 * that is updated without locks, and OnRestart raises the event with the host as sender.
 * RestartEventArgs carries a message that only code in the same assembly can change after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using LanvoRo;

namespace QuateNo.Service
{
    //http://msdn.microsoft.com/en-us/magazine/dd315394.aspx
    public class AisServiceHost : ServiceHost
    {
        public delegate void RestartEventHandler(object sender, RestartEventArgs e);
        /// <summary>
        /// Holds the combined subscriber list, or null when there are none.
        /// </summary>
        private RestartEventHandler restartHandler;

        public event RestartEventHandler Restart
        {
            // Combines a snapshot with the new handler and publishes it only if the field still
            // equals that snapshot. If another thread changed the field in between, the loop
            // retries from the newer value, so no subscription is lost.
            add
            {
                RestartEventHandler handler = restartHandler;
                RestartEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    RestartEventHandler desiredHandler = (RestartEventHandler)Delegate.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref restartHandler, desiredHandler, compareHandler);
                } while (handler != compareHandler);
            }
            // Uses the same compare-and-swap loop. Removing a handler that was never added leaves
            // the list as it was.
            remove
            {
                RestartEventHandler handler = restartHandler;
                RestartEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    RestartEventHandler desiredHandler = (RestartEventHandler)Delegate.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref restartHandler, desiredHandler, compareHandler);
                } while (handler != compareHandler);
            }
        }

        /// <summary>
        /// The sender argument is not used: subscribers always receive this host as sender.
        /// </summary>
        public void OnRestart(object sender, RestartEventArgs data)
        {
            if (restartHandler != null)
            {
                restartHandler(this, data);
            }
        }
        public AisServiceHost(Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses){ }

        public class RestartEventArgs : EventArgs
        {
            public string Message { get; internal set; }
            public RestartEventArgs(string message) 
            {
                this.Message = message;
            }
        }
    }
}
